/*
 * Builds a patient's laboratory result report as an A4 PDF and opens it for viewing. Layout
 * switches come from app settings, and further settings are read one by one through cmdR with the
 * "select_entryValue" command. The heading and patient details come from the form's text boxes,
 * date pickers and combo boxes. The result lines come from the rows of g1, read by cell index. A
 * four-column heading table and a four-column results table are filled completely and only then
 * added to the document. The document is closed and the report is launched by its path. Any
 * failure after the settings are read is reported in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Data.OleDb;
using System.Diagnostics;
using System.Management;

namespace Welsaren
{
    public partial class LabMaster : Form
    {

        /// <summary>
        /// Runs the whole report in one pass. It reads the layout settings, then the stored
        /// settings and fonts, then counts the rows to print. It then opens the PDF, builds the
        /// heading table, the result rows, padding, remarks, signature lines and footer, and
        /// finally writes and opens the report. The row count must be known before the result rows
        /// are built, because the last printed row gets the closing bottom border.
        /// </summary>
        private void btnPrintReportPdf_Click(object sender, EventArgs e)
        {
            string showLabs = "", eoeMsg = "";
            string companyName = "", secondLine = "", thirdLine = "";
            // leftMarginPatientPdf is reused as scratch text all through the method: margin text,
            // switch values, the age line, the doctor name, cell text and the footer. Only its
            // value at the point of use matters.
            string leftMarginPatientPdf = "", resultText = "", unitText = "", doctor_ = "";
            int reportRowCount = 0, printedRow = 0;
            int fixedLines = 0;
            int scSpecimen = 0;
            int slno = 0;
            DataGridViewRow row = null;
            string testDesc = "";
            string FONT_SIZE_LAB_REPORT = "0";

            // The name depends only on the entry number, so printing the same entry again replaces
            // its earlier report; FileMode.Create below overwrites it.
            string reportName1 = @"LabResult_" + txtEntryNo.Text + ".pdf";

            // A4 page with margins in points, in the order left, right, top, bottom; the bottom
            // margin of 35 is smaller than the other three of 50.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35f);
            FileStream pdfStream = null;

            String[] pdfHeader = null;

            string reportSexAge = "0";
            string resultPrefix = "";
            string verticalLines = "";
            int col2Width = 0, col3Width = 0, col4Width = 0;
            string htTakenBy = "0";
            string takenBy = "";
            string showRemarks = "0";
            string sCopiedText = "0";
            string reportSeperateTestName = "";
            string signedBy = "";
            string showDoctors = "0";
            string linesb4SignedBy = "0";
            string showPatientNo = "";
            string showLogoBorder = "";
            string showCustomerLogo = "0";
            string printResultItemOnly = "0";
            string reportPatientBillNo = "";
            string reportLabDeptWise = "";
            string showLab = "";
            string showLabDoctor = "", showLabQty = "";
            string patientLabels = "", patientCaption = "", patientNoCaption = "";
            string serviceLabel = "";
            string addressLab = "", companyColor = "", secondLineColor = "", captionColor = "", groupColor = "", secondLineFontSize = "", showMobile = "";
            bool showSin = false;
            bool isShowVerticalLine = false;

            String[] fileName;
            // Parsed as a float further down; the group caption font uses one point less than this
            // size.
            FONT_SIZE_LAB_REPORT = ConfigurationManager.AppSettings["winTestGroupFontSizeLab"];

            // When reportContentBold is "1", the normal body font is bold (style 1); otherwise it
            // is regular (style 0).
            sCopiedText = ConfigurationManager.AppSettings["reportContentBold"];
            int sFontSize = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());

            iTextSharp.text.BaseColor foreColor;

            iTextSharp.text.Font fontCompanyName;
            iTextSharp.text.Font fontSecondLine;
            iTextSharp.text.Font fontDeptName;
            iTextSharp.text.Font fontReportCaption;
            iTextSharp.text.Font fontHeader;
            // Style 1 + 4 is bold plus underline in iTextSharp. This caption font is used for the
            // second and later group names when groups are printed separately.
            iTextSharp.text.Font fmtTestGroupCaption = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, float.Parse(FONT_SIZE_LAB_REPORT) - 1, 1 + 4);

            iTextSharp.text.Font NORMAL_FONT = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)sFontSize, sCopiedText.Equals("1") ? 1 : 0);
            // CONTENTFONT is always bold and is used for heading labels and values; prescCaption
            // is one point larger, and DoctorsFont is one point smaller and regular.
            iTextSharp.text.Font CONTENTFONT = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)sFontSize, 1);
            iTextSharp.text.Font prescCaption = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)sFontSize + 1, 1);
            iTextSharp.text.Font DoctorsFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)sFontSize - 1, 0);

            // If any app setting here is missing or malformed, only its message is shown and the
            // report continues. Settings after the failing one keep the initial values declared
            // above.
            try
            {
                linesb4SignedBy = ConfigurationManager.AppSettings["labLinesb4Signedby"];

                // ";NA" is appended so a second part exists even for a one-character setting: "1"
                // becomes "1;NA", which gives no margin text. The first character alone decides
                // the vertical rules in the results table.
                verticalLines = ConfigurationManager.AppSettings["showLabReportVerticalLines"] + ";NA";
                // Worked example: a setting of "0;AB" becomes "0;AB;NA". Part [1] is "AB", so the
                // margin text is "AB  ", and because the first character is "0" every result value
                // is prefixed with it. With "1;AB" the prefix is empty.
                leftMarginPatientPdf = verticalLines.Split(';')[1].StartsWith("NA") ? "" : verticalLines.Split(';')[1] + "  ";
                resultPrefix = verticalLines.Substring(0, 1).Equals("1") ? "" : leftMarginPatientPdf;

                leftMarginPatientPdf = ConfigurationManager.AppSettings["labShowHzLinesPdf"];
                // With labShowHzLinesPdf set to "1", the result cells keep iTextSharp's default
                // full borders, because every border override below is skipped.
                isShowVerticalLine = leftMarginPatientPdf.Equals("1") ? true : false;

                showRemarks = ConfigurationManager.AppSettings["showRemarks"];
                htTakenBy = ConfigurationManager.AppSettings["showTakenBy"];
                signedBy = ConfigurationManager.AppSettings["reportSignedbyLab"];
                showLabs = ConfigurationManager.AppSettings["reportSignedbyNameLab"];
                showDoctors = ConfigurationManager.AppSettings["reportSignedbyName2Lab"];
                // The end-of-report note; "NA" suppresses it in the footer.
                eoeMsg = ConfigurationManager.AppSettings["reportEoeMsgLab"].Replace("E and OE", "E & OE");

                // The default is appended, so the bill caption is part [1]. "Invoice" alone gives
                // "Bill No"; "Invoice;Receipt" gives "Receipt".
                pdfHeader = (ConfigurationManager.AppSettings["labBillCaption"] + ";Bill No").Split(';');
                reportPatientBillNo = pdfHeader[1];

                showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // Relative widths for the item, result and normal-value columns; each is later
                // divided by 50 as an integer.
                col2Width = int.Parse(ConfigurationManager.AppSettings["col2WidthLab"]);
                col3Width = int.Parse(ConfigurationManager.AppSettings["col3WidthLab"]);
                col4Width = int.Parse(ConfigurationManager.AppSettings["col4WidthLab"]);
                reportLabDeptWise = ConfigurationManager.AppSettings["labDeptName"];
                showLab = ConfigurationManager.AppSettings["labReportCaption"];

                leftMarginPatientPdf = ConfigurationManager.AppSettings["showSelfInLab"];
                showSin = leftMarginPatientPdf.Equals("1") ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            try
            {
                // One command object serves every stored setting: the single varchar parameter is
                // cleared and added once, then only its value changes before each ExecuteScalar.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "showSexAgeInLab";
                // If a setting returns no row, ExecuteScalar gives null, ToString throws, and the
                // outer catch shows the message before any PDF is created.
                reportSexAge = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showDoctorInPrint";
                // Worked example: a stored "1" becomes "1;Reference;Particulars", so the doctor
                // label is "Reference" and the item column header is "Particulars". A stored
                // "1;Ref By" gives "Ref By" and "Reference".
                pdfHeader = (cmdR.ExecuteScalar().ToString() + ";Reference;Particulars").Split(';');
                showLabDoctor = pdfHeader[1];
                showLabQty = pdfHeader[2];

                cmdR.Parameters[0].Value = "showLabReportPatientNo";
                showPatientNo = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "fixedLinesLab";
                // The minimum number of result lines; shorter reports are padded with blank rows
                // up to this count.
                fixedLines = int.Parse(cmdR.ExecuteScalar().ToString());

                cmdR.Parameters[0].Value = "showBorderInLogoPdf";
                showLogoBorder = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "serviceLabPatient";
                // Part [0] is the patient name caption, and part [1] defaults to "MR No" when the
                // stored value has no second part.
                patientLabels = cmdR.ExecuteScalar().ToString() + ";MR No;2";

                cmdR.Parameters[0].Value = "printResultItemOnlyLab";
                printResultItemOnly = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "labSettings";
                // The stored value needs at least eight ';'-separated parts so that index 15
                // exists; the appended defaults only cover the missing ones up to index 8. Parts 3
                // to 8 and 15 are the address switch, the three colours, the group colour, the
                // second-line size and the mobile switch.
                serviceLabel = cmdR.ExecuteScalar().ToString() + ";50;150;160;400;500;510;0;0";
                pdfHeader = patientLabels.Split(';');
                patientCaption = pdfHeader[0];
                patientNoCaption = pdfHeader[1];

                pdfHeader = serviceLabel.Split(';');
                addressLab = pdfHeader[3];
                companyColor = pdfHeader[4];
                secondLineColor = pdfHeader[5];
                captionColor = pdfHeader[6];
                groupColor = pdfHeader[7];
                secondLineFontSize = pdfHeader[8];
                showMobile = pdfHeader[15];
                // Each colour code is turned into a BaseColor for one font. Colours are set in
                // sequence, so each font takes the colour assigned just before it.
                foreColor = CModule.getForeColor(companyColor);
                fontCompanyName = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, float.Parse(ConfigurationManager.AppSettings["winCompanyFontSizeLab"]), 1, foreColor);//1 Bold Font

                foreColor = CModule.getForeColor(secondLineColor);
                fontSecondLine = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, float.Parse(secondLineFontSize), 0, foreColor);
                // The department name reuses the second-line colour, two points above the caption
                // size and bold.
                fontDeptName = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeLab"]) + 2, 1, foreColor);

                foreColor = CModule.getForeColor(captionColor);
                // Style 4 is underline, so the report caption is underlined in the caption colour.
                fontReportCaption = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeLab"]), 4, foreColor);
                foreColor = CModule.getForeColor(groupColor);
                fontHeader = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, float.Parse(FONT_SIZE_LAB_REPORT), 1 + 4, foreColor);

                // Counts the rows that will print, using the same rules as the main loop, so that
                // the last printed row can be recognised. The final row of g1 is not considered in
                // either loop.
                for (int k = 0; k < g1.Rows.Count - 1; k++)
                {
                    row = g1.Rows[k];
                    // When printResultItemOnly is "0", every row with an item name in cell 2
                    // counts. Otherwise cell 5 must also be neither "NA" nor empty.
                    if (printResultItemOnly.Equals("0") || (!row.Cells[5].Value.ToString().Equals("NA") && !row.Cells[5].Value.ToString().Equals("")))
                    {
                        if (row.Cells[2].Value.ToString() != "")
                            reportRowCount++;
                    }
                }

                // Forms tagged Internal or External take their three heading lines from the
                // caption tables for the LABORATORY caption; any other tag uses the heading held
                // in DbModule.
                if (this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                {
                    int captionId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='LABORATORY'"));
                    companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + captionId);
                    secondLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + captionId);
                    thirdLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + captionId);
                }
                else
                {
                    companyName = DbModule.companyName;
                    secondLine = DbModule.secondLine;
                    thirdLine = DbModule.thirdLine;
                }
                // The folder and the report name are joined by plain concatenation, so the setting
                // needs a trailing path separator for the report to land inside that folder.
                string pdfName = ConfigurationManager.AppSettings["printingMedia"];
                pdfStream = new FileStream(pdfName + reportName1, FileMode.Create);
                iTextSharp.text.pdf.PdfWriter pdfw = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, pdfStream);

                // The page event is attached before Open so it applies from the first page. If
                // opening fails, the method shows a drive hint and stops without building
                // anything.
                try
                {
                    TwoColumnHeaderFooter twocolumnheader = new TwoColumnHeaderFooter();
                    pdfw.PageEvent = twocolumnheader;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    string eMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? eMsg : ex.Message.ToString() + " " + pdfName + " " +
                        "[To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Relative widths of 2 : 8 : 2 : 3.75 out of 15.75 give about 13%, 51%, 13% and
                // 24% of the page width. Each detail row is meant to hold label, value, label,
                // value.
                iTextSharp.text.pdf.PdfPTable tableHeader = new iTextSharp.text.pdf.PdfPTable(4);
                tableHeader.SetWidths(new float[] { 2f, 8f, 2f, 3.75f });
                tableHeader.WidthPercentage = 100;

                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                // The logo is read from the Images folder under the program's start folder. It is
                // scaled to parts [2] and [3] of customerLogoPosition and spans five rows of the
                // first column.
                if (showCustomerLogo.Equals("1"))
                {
                    string[] strLength = ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
                    string rowSpan = "5";
                    string customerLogo = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    Image img = Image.FromFile(customerLogo);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Jpeg);
                    gif.ScaleAbsolute(Int32.Parse(strLength[2]), Int32.Parse(strLength[3]));//X,Y

                    // A logo border of "0" gives a white zero-width frame, "1" a thin black one,
                    // and any other value keeps the image's defaults.
                    if (showLogoBorder.Equals("0"))
                    {
                        gif.BorderColor = iTextSharp.text.BaseColor.WHITE;
                        gif.BorderWidth = 0f;
                    }
                    else if (showLogoBorder.Equals("1"))
                    {
                        gif.BorderColor = iTextSharp.text.BaseColor.BLACK;
                        gif.BorderWidth = 0.001f;
                    }
                    gif.Border = iTextSharp.text.Rectangle.ALIGN_CENTER | iTextSharp.text.Rectangle.BOTTOM_BORDER | iTextSharp.text.Rectangle.LEFT_BORDER |
                        iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.TOP_BORDER;
                    cell = new iTextSharp.text.pdf.PdfPCell(gif);
                    cell.BorderWidth = 0f;
                    cell.Rowspan = int.Parse(rowSpan);
                    tableHeader.AddCell(cell);
                }

                // Company name, second line and optional third line each span all four columns and
                // are centred.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, fontCompanyName));
                cell.BorderWidth = 0f;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableHeader.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(secondLine, fontSecondLine));
                cell.BorderWidth = 0f;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableHeader.AddCell(cell);
                // A third line of two characters or fewer is treated as absent and skipped.
                if (thirdLine.Length > 2)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(thirdLine, NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 4;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableHeader.AddCell(cell);
                }

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                cell.BorderWidth = 0f;
                cell.Colspan = 4;
                tableHeader.AddCell(cell);
                // The department row, and the blank line under it, print only when labDeptName is
                // neither blank nor "NA".
                if (!reportLabDeptWise.Trim().Equals("") && !reportLabDeptWise.Trim().Equals("NA"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(reportLabDeptWise, fontDeptName));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 4;
                    cell.HorizontalAlignment = 1;
                    tableHeader.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 4;
                    tableHeader.AddCell(cell);
                }
                if (showLab.Length > 2)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(showLab, fontReportCaption));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 4;
                    cell.HorizontalAlignment = 1;
                    tableHeader.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                cell.BorderWidth = 0f;
                cell.Colspan = 4;
                tableHeader.AddCell(cell);

                string patientAddress = "";
                // When the address switch is "1", the trimmed address follows the patient name
                // after a comma.
                if (addressLab.Equals("1"))
                    patientAddress = "," + txtAddress.Text.Trim();
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(patientCaption, CONTENTFONT));
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + txtPatient.Text + patientAddress), CONTENTFONT));//patient Name
                // Without a patient number, the name value spans the remaining three columns and
                // fills the row. With one, the number's label and value take the other two
                // columns.
                cell.Colspan = showPatientNo.Equals("1") ? 0 : 3;
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);

                if (showPatientNo.Equals("1"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(patientNoCaption, CONTENTFONT));
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + txtPatientNo.Text), CONTENTFONT));
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                }

                // "0" hides this row, "1" prints gender first and any other value prints age
                // first. Worked example: sex "M" and age "25 Ys" give "Male,  25 Years". Any sex
                // text other than "M" prints as Female.
                if (!reportSexAge.Equals("0"))
                {
                    iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                    (reportSexAge.Equals("1") ? "Gender & Age" : "Age & Gender"), CONTENTFONT));
                    cell1.BorderWidth = 0f;
                    tableHeader.AddCell(cell1);
                    if (reportSexAge.Equals("1"))
                        leftMarginPatientPdf = (txtSex.Text.Equals("M") ? "Male" : "Female") + ",  " + txtAge.Text.Replace("Ys", "Years");
                    else
                        leftMarginPatientPdf = txtAge.Text.Replace("Ys", "Years") + ",  " + (txtSex.Text.Equals("M") ? "Male" : "Female");

                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + leftMarginPatientPdf), CONTENTFONT));
                    cell.Colspan = showMobile.Equals("1") ? 0 : 3;
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                }
                if (showMobile.Equals("1"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Mobile No", CONTENTFONT));
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + txtMobile.Text), CONTENTFONT));
                    // The mobile value spans three columns when there is no age row to pair with
                    // it.
                    cell.Colspan = !reportSexAge.Equals("0") ? 0 : 3;
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(reportPatientBillNo, CONTENTFONT));
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + txtEntryNo.Text), CONTENTFONT));
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);

                // The sample date row prints only when printLabSampleTime is "1"; the result date
                // further down then takes the remaining two columns.
                if (printLabSampleTime.Equals("1"))
                {
                    string dateTime = dtpSampleDate.Text + ", Time:" + dtpSampleTime.Text;
                    iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Sample Date", CONTENTFONT));
                    cell1.BorderWidth = 0f;
                    tableHeader.AddCell(cell1);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + dateTime), CONTENTFONT));
                    cell.BorderWidth = 0f;
                    tableHeader.AddCell(cell);
                }

                // The combo's placeholder prints as an empty doctor. A doctor containing "SELF"
                // (case-sensitive) is blanked unless showSelfInLab is "1".
                doctor_ = cmbDoctor.Text.ToUpper().Equals("-SELECT ONE-") ? "" : cmbDoctor.Text;
                leftMarginPatientPdf = showSin ? doctor_ : doctor_.Contains("SELF") ? "" : doctor_;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(showLabDoctor, CONTENTFONT));
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + leftMarginPatientPdf), CONTENTFONT));
                cell.Colspan = 0;
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Result Date", CONTENTFONT));
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((":" + dtpResultDate.Text + ", Time:" + dtpResultTime.Text), CONTENTFONT));
                // Without a sample date, the result date value spans three columns to finish the
                // row.
                cell.Colspan = printLabSampleTime.Equals("1") ? 0 : 3;
                cell.BorderWidth = 0f;
                tableHeader.AddCell(cell);

                // The comma-separated group names are used in order as captions when groups print
                // separately. Each new group takes the next name, so there must be at least as
                // many names as caption breaks.
                fileName = txtTestGroup.Text.Split(',');
                // When a group is chosen and not printed separately, its whole name appears once
                // as an underlined heading row.
                if (!cmbTestGroup.Text.Equals("-Select One-") && !chkGroupSeperate.Checked)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((txtTestGroup.Text), fontHeader));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 4;
                    tableHeader.AddCell(cell);
                }

                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(4);
                table.WidthPercentage = 100;
                // Integer division truncates, so the widths 400, 150 and 160 give 8, 3 and 3. A
                // width of 420 also gives 8, and any width below 50 gives 0.
                table.SetWidths(new float[] { .75f, col2Width / 50, col3Width / 50, col4Width / 50 });
                table.SpacingBefore = 4f;
                string[] reportHeader_ = { "S#", showLabQty, "Result", "Normal Value" };

                // Header cells are centred except the item column. A first vertical-lines
                // character of "0" draws only top and bottom rules on them.
                for (int k = 0; k < 4; k++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(reportHeader_[k]));
                    cell.HorizontalAlignment = k == 1 ? 0 : 1;
                    if (verticalLines.Substring(0, 1).Equals("0"))
                    {
                        cell.BorderWidthTop = .5f;
                        cell.BorderWidthBottom = .5f;
                        cell.BorderWidthLeft = 0f;
                        cell.BorderWidthRight = 0f;
                    }
                    cell.BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY;
                    table.AddCell(cell);
                }
                printedRow = 0;
                // One header row is declared, so iTextSharp repeats the column titles at the top
                // of every page the table spans.
                table.HeaderRows = 1;
                for (int k = 0; k < g1.RowCount - 1; k++)
                {
                    row = g1.Rows[k];
                    resultText = row.Cells[5].Value.ToString().ToUpper().Trim();
                    // resultText is upper-cased and trimmed here, so "na" and " NA " also count as
                    // NA in this loop.
                    if (printResultItemOnly.Equals("0") || (!resultText.Equals("NA") && !resultText.Equals("")))
                    {
                        if (row.Cells[2].Value.ToString() != "")
                        {
                            // In separate-group mode, a group break is inserted whenever cell 9
                            // differs from the last printed row's value. The first printed row
                            // always differs, because the stored value starts empty.
                            if (!cmbTestGroup.Text.Equals("-Select One-") && chkGroupSeperate.Checked)
                            {
                                if (!reportSeperateTestName.Equals(row.Cells[9].Value.ToString()))
                                {
                                    // A nonzero group value starts a two-row-tall caption. Worked
                                    // example: cell 9 values 3, 3, 5 give fileName[0] in
                                    // fontHeader before the first row, nothing before the second,
                                    // and "\n" + fileName[1] in the smaller caption font before
                                    // the third.
                                    if (!row.Cells[9].Value.ToString().Equals("0"))
                                    {
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.Rowspan = 2;
                                        table.AddCell(cell);

                                        testDesc = (scSpecimen == 0 ? fileName[scSpecimen] :
                                                    "\n" + fileName[scSpecimen]);
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                                            testDesc, scSpecimen == 0 ? fontHeader : fmtTestGroupCaption));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.Rowspan = 2;
                                        cell.VerticalAlignment = 1;
                                        table.AddCell(cell);
                                        scSpecimen = scSpecimen + 1;

                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.Rowspan = 2;
                                        table.AddCell(cell);
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.BorderWidthRight = .1f;
                                        cell.Rowspan = 2;
                                        table.AddCell(cell);
                                    }
                                    else
                                    {
                                        // A group value of "0" produces a blank spacer row at
                                        // least 10.5 points tall instead of a caption, and it uses
                                        // up no name from fileName.
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.MinimumHeight = 10.5f;
                                        table.AddCell(cell);
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.MinimumHeight = 10.5f;
                                        table.AddCell(cell);
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.MinimumHeight = 10.5f;
                                        table.AddCell(cell);
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                                        cell.BorderWidth = 0f;
                                        cell.BorderWidthLeft = .1f;
                                        cell.MinimumHeight = 10.5f;
                                        cell.BorderWidthRight = .1f;
                                        table.AddCell(cell);
                                    }
                                }
                            }

                            // The serial number counts printed rows only, so skipped rows leave no
                            // gaps. It matches reportRowCount exactly on the last printed row.
                            printedRow++;
                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((printedRow.ToString()), NORMAL_FONT));
                            if (!isShowVerticalLine)
                            {
                                cell.BorderWidth = 0f;
                                // With a first vertical-lines character of "1", each cell gets a
                                // thin left rule. The last printed row also gets a bottom rule
                                // that closes the table.
                                cell.BorderWidthLeft = verticalLines.Substring(0, 1).Equals("1") ? 0.15f : 0f;
                                if (printedRow == reportRowCount)
                                    cell.BorderWidthBottom = .15f;
                            }
                            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            table.AddCell(cell);

                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((row.Cells[2].Value.ToString()), NORMAL_FONT));
                            if (!isShowVerticalLine)
                            {
                                cell.BorderWidth = 0f;
                                cell.BorderWidthLeft = verticalLines.Substring(0, 1).Equals("1") ? 0.15f : 0f;
                                if (printedRow == reportRowCount)
                                    cell.BorderWidthBottom = .15f;
                            }
                            table.AddCell(cell);

                            leftMarginPatientPdf = "";
                            // A unit of "NA" (any case, with spaces) prints as nothing.
                            unitText = (row.Cells[4].Value.ToString().ToUpper().Trim().Equals("NA") ? "" : row.Cells[4].Value.ToString());
                            // An NA result leaves the cell empty, and NIL is printed without its
                            // unit. Worked example: "12.5" with unit "mg/dl" and an empty prefix
                            // gives "12.5 mg/dl".
                            if (!resultText.Equals("NA"))
                            {
                                leftMarginPatientPdf = resultPrefix + row.Cells[5].Value.ToString();
                                leftMarginPatientPdf = leftMarginPatientPdf + " " + (resultText.Equals("NIL") ? "" : unitText);
                            }
                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((leftMarginPatientPdf), NORMAL_FONT));
                            if (!isShowVerticalLine)
                            {
                                cell.BorderWidth = 0f;
                                cell.BorderWidthLeft = verticalLines.Substring(0, 1).Equals("1") ? 0.15f : 0f;
                                if (printedRow == reportRowCount)
                                    cell.BorderWidthBottom = .15f;
                            }
                            table.AddCell(cell);

                            // The normal range is followed by the unit. Worked example: range "NA"
                            // with an empty unit gives " ", which trims to empty, so "-" is
                            // printed instead.
                            leftMarginPatientPdf = (row.Cells[3].Value.ToString().ToUpper().Trim().Equals("NA") ? "" :
                                row.Cells[3].Value.ToString());
                            leftMarginPatientPdf = leftMarginPatientPdf + " " + unitText;
                            leftMarginPatientPdf = (leftMarginPatientPdf.Trim().Equals("")) ? "-" : leftMarginPatientPdf;
                            cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((leftMarginPatientPdf), NORMAL_FONT));
                            if (!isShowVerticalLine)
                            {
                                cell.BorderWidth = 0f;
                                // Only the last column adds a right rule, so the vertical lines
                                // close on the right edge of the table.
                                if (verticalLines.Substring(0, 1).Equals("1"))
                                {
                                    cell.BorderWidthLeft = .15f;
                                    cell.BorderWidthRight = .15f;
                                }
                                if (printedRow == reportRowCount)
                                    cell.BorderWidthBottom = .15f;
                            }
                            table.AddCell(cell);
                        }
                    }
                    // Recorded for printed rows only, so each row's group change is judged
                    // against the last printed row.
                    if ((printResultItemOnly.Equals("0") || (!resultText.Equals("NA") && !resultText.Equals(""))) && row.Cells[2].Value.ToString() != "")
                        reportSeperateTestName = row.Cells[9].Value.ToString();
                }
                // Pads with blank rows up to the fixed line count. With fixedLines 15 and 10
                // printed rows, slno runs from 11 to 15 and adds five blank rows; nothing is added
                // when the printed rows already reach the count.
                for (slno = printedRow + 1; slno <= fixedLines; slno++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    table.AddCell(cell);
                }

                // Remarks print as a single borderless row below the results only when showRemarks
                // is "1".
                if (showRemarks.Equals("1"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((txtRemarks.Text), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    table.AddCell(cell);
                }
                // An entry of "NA" for the signature omits it. Otherwise labLinesb4Signedby is
                // read again and must parse as an integer, and that many blank rows push the
                // signature down.
                if (!signedBy.Equals("NA"))
                {
                    linesb4SignedBy = ConfigurationManager.AppSettings["labLinesb4Signedby"];
                    for (int anu = 0; anu < Int32.Parse(linesb4SignedBy); anu++)
                    {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("\n"), NORMAL_FONT));
                        cell.BorderWidth = 0f;
                        cell.Colspan = 5;
                        table.AddCell(cell);
                    }
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("  "), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    // The closing bottom rule goes under whichever signature line prints last.
                    // Here that is only when neither the name line nor the bracketed line follows.
                    cell.BorderWidthBottom = (showLabs.Equals("NA") && showDoctors.Equals("NA")) ? 0.3f : 0f;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((signedBy), CONTENTFONT));
                    cell.BorderWidth = 0f;
                    cell.BorderWidthBottom = (showLabs.Equals("NA") && showDoctors.Equals("NA")) ? 0.3f : 0f;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // The name line uses the larger bold caption font. Like the signature, a blank
                // cell to its left pushes it to the right.
                if (!showLabs.Equals("NA"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("  "), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.BorderWidthBottom = showDoctors.Equals("NA") ? 0.3f : 0f;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((showLabs), prescCaption));
                    cell.BorderWidth = 0f;
                    cell.BorderWidthBottom = showDoctors.Equals("NA") ? 0.3f : 0f;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // The bracketed second name is always the last signature line, so it always
                // carries the bottom rule.
                if (!showDoctors.Equals("NA"))
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("  "), NORMAL_FONT));
                    cell.BorderWidth = 0f;
                    cell.BorderWidthBottom = 0.3f;
                    cell.Colspan = 2;
                    table.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("[" + showDoctors + "]"), DoctorsFont));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 3;
                    cell.BorderWidthBottom = 0.3f;
                    table.AddCell(cell);
                }

                // The footer joins the end-of-report note, the optional "Taken by" part and a
                // fixed sentence in the small font. The date comes from CModule.systemDate, while
                // the time is the current clock time.
                leftMarginPatientPdf = eoeMsg.Equals("NA") ? "" : eoeMsg + "       ";
                if (htTakenBy.Equals("1"))
                {
                    leftMarginPatientPdf = leftMarginPatientPdf + "Taken by:" +
                    takenBy + ",   " + CModule.systemDate.ToShortDateString() + " " +
                       System.DateTime.Now.ToShortTimeString() + "       ";
                }

                cell = new iTextSharp.text.pdf.PdfPCell
                    (new iTextSharp.text.Phrase(leftMarginPatientPdf + "This is a Computer Generated Report", DoctorsFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                table.AddCell(cell);

                // Both tables are added only now, header first, so nothing reaches the page until
                // every row is built. Closing the document finishes the PDF before it is launched
                // by its path for viewing.
                doc.Add(tableHeader);
                doc.Add(table);
                doc.Close();
                Process p = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(pdfName + reportName1);
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception ex)
            {
                // A report that failed part way closes its document and file, so that the next
                // one can write the file again.
                try { if (doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (pdfStream != null) pdfStream.Close();
                // The exception text is checked for a file still open elsewhere, for example an
                // earlier copy of the same entry's report in a viewer, and for a drive the user
                // may not write to. Each case gets its own hint, and any other error shows its
                // message.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

    }

}
