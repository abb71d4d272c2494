/*
 * Renders a payment bill for the BillPreperation form in two ways: as a Windows print page drawn
 * with GDI+ graphics, and as a plain-text .prn file that is written to disk before pbat.bat is
 * started. Both paths read layout numbers from application settings and display flags from the
 * registry table through the same reused command. They take patient, bill and total values from
 * the form's controls and grid column headers, then pick one of four column layouts depending on
 * whether discount and insurance columns are needed. The net payable figure is the amount total
 * less the discount total, the insurance total and the sum of grid rows marked with an asterisk.
 * The page handler compares its sender with winPrintBill to choose which set of form controls to
 * read, while the text path reads only the first set.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Management;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class BillPreperation : Form
    {
        /// <summary>
        /// Draws the whole bill onto one page in a PrintPage event and never sets HasMorePages, so
        /// the job ends after this page. When sender is winPrintBill it reads g1, g12, txtEntryNo,
        /// dtpDate, txtDiscount, txtPayment and lblBalance. Any other sender reads g3, g32 and the
        /// controls ending in 3. Any exception inside the try cancels the print job.
        /// </summary>
        private void winPrintBill_PrintPage(object sender, PrintPageEventArgs e)
        {
            string fName = "Verdana";
            string stmp = "";
            string headerLine2 = "";
            string headerLine3 = "";
            string doc = "";
            bool docReqd;
            float npayable = 0;
            string finCompanyName = "";
            string tranDept = "";
            string finCaption = "";
            string particulars = "";
            string hdgFirstLine = txtCaption.Text + " as on " + CModule.ddmmyy(dtpDate.Text);
            float InsTotal = 0;
            int 
                 LeftColX = 0,
                PartClmWiX = 0,
                AmtClmWiX = 0,
                DiscClmWiX = 0,
                InsClmWiX = 0,
                PrntCOlWi = 0,
                ItmeCnt = 5,
                i = 0,
                 ColHtY = 0,
                YPost = 0,
                 GLeftMargin = 0, 
                 AmountWidth = 0,
                 TopMargin = 0,
                                    LenLoc = 0;
            // iib, aib and adb hold "1"/"0" flags taken from the registry. Later, aib and adb can
            // be forced to "1" when the grid totals are positive, but they are never forced back
            // to "0".
            string ddd, iib = "1", aib = "0", adb = "0";

            try
            {
                // customerLogoPosition is a semicolon list used as x;y;width;height for the logo
                // rectangle. It is split before the logo check, so a missing setting throws and
                // cancels the print even when no logo is shown.
                string[] pos = ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');

                fName = ConfigurationManager.AppSettings["winFontNamePayment"];
                // Every font size comes from settings and is parsed with int.Parse, so a missing
                // or non-numeric value throws and the catch cancels the page. The other fonts are
                // sized relative to these settings: two points below the company size, or one
                // point above or below the content size.
                Font fntMaxCompanyName = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winCompanyFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
                Font fntOtherLines = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winCompanyFontSizePymt"]) - 2, FontStyle.Bold, GraphicsUnit.Point);

                Font fnt3 = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]), GraphicsUnit.Point);
                Font fntBold = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
                Font fntMinCompanyName = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]) + 1, FontStyle.Bold, GraphicsUnit.Point);
                Font fntMinCompanyName2 = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]) - 1, FontStyle.Bold, GraphicsUnit.Point);
                Font fntCaption = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
                Font fntUCaption = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"]), FontStyle.Underline, GraphicsUnit.Point);
                Font fntMCPF = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]) - 1, GraphicsUnit.Point);




                Font fntColHdr = new Font(fName, int.Parse(ConfigurationManager.AppSettings["colHeaderFontSize"]), FontStyle.Bold, GraphicsUnit.Point);
                Font fntCaption2 = new Font(fName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"]) + 2, FontStyle.Bold, GraphicsUnit.Point);

                // Layout values are in page units. GLeftMargin is the x of the left edge,
                // PrntCOlWi is the usable width that every centered line and red rule spans, and
                // AmountWidth is the width of each numeric column.
                GLeftMargin = int.Parse(ConfigurationManager.AppSettings["leftMarginPymtWin"]);
                PrntCOlWi = int.Parse(ConfigurationManager.AppSettings["paperWidthPymtWin"]);
                AmountWidth = int.Parse(ConfigurationManager.AppSettings["paymentAmountWidthWin"]);


                // TopMargin shifts the whole header down; the company name lands at TopMargin +
                // 30.
                TopMargin = int.Parse(ConfigurationManager.AppSettings["paymentWinTopMargin"]);

                // The logo is drawn only when the registry entry showCustomerLogo is exactly "1".
                // The image is loaded from the Images folder under the startup path and disposed
                // right after drawing, which releases the file lock that Image.FromFile holds.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    Image imgLogo = Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                    Rectangle recLogo = new Rectangle(int.Parse(pos[0]), int.Parse(pos[1]), int.Parse(pos[2]), int.Parse(pos[3]));
                    e.Graphics.DrawImage(imgLogo, recLogo);
                    imgLogo.Dispose();
                }

                // One command with a single VarChar parameter @pFEntry serves seven lookups; only
                // the parameter value changes between ExecuteScalar calls. If a lookup finds no
                // row, ExecuteScalar returns null and the ToString call throws into the catch.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paymentDeptName";
                tranDept = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "paymentBillCaption";
                finCaption = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "paymentParticulars";
                particulars = cmdR.ExecuteScalar().ToString();

                // The registry values seed the insurance and discount column flags. A stored "1"
                // keeps that column even when the grid totals are zero.
                cmdR.Parameters[0].Value = "showInsuranceInCash";
                aib = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "showSexAgeInCash";
                iib = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "showDiscountInCash";
                adb = cmdR.ExecuteScalar().ToString();


                // docReqd only controls the "Doctor:" label; the doctor name from lblDoctor is
                // printed either way.
                cmdR.Parameters[0].Value = "showDoctorInPrint";
                docReqd = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;




                // The user name looked up for the logged-in user is printed as the clerk in the
                // footer line.
                stmp = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId); //SIGNATRY

                finCompanyName = DbModule.companyName;

                headerLine2 = DbModule.secondLine;
                headerLine3 = DbModule.thirdLine;

                {

                    // Each header line is centered with x = GLeftMargin + (PrntCOlWi − measured
                    // width) / 2. For example, with a margin of 20, a width of 760 and text
                    // measuring 300, x = 20 + 230 = 250. Lines are 30 units apart, and the caption
                    // is 35 units below the department name.
                    YPost = TopMargin + 30;

                    SizeF stringSize = new SizeF();
                    stringSize = e.Graphics.MeasureString(finCompanyName, fntMaxCompanyName);
                    e.Graphics.DrawString(finCompanyName, fntMaxCompanyName, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);

                    YPost += 30;
                    stringSize = e.Graphics.MeasureString(headerLine2, fntBold);
                    e.Graphics.DrawString(headerLine2, fntBold, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);

                    YPost += 30;
                    stringSize = e.Graphics.MeasureString(headerLine3, fnt3);
                    e.Graphics.DrawString(headerLine3, fnt3, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);

                    YPost += 30;
                    stringSize = e.Graphics.MeasureString(tranDept, fntCaption2);
                    e.Graphics.DrawString(tranDept, fntCaption2, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);



                    YPost += 35;
                    stringSize = e.Graphics.MeasureString(finCaption, fntUCaption);
                    e.Graphics.DrawString(finCaption, fntUCaption, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);


                    // The "Customer#" text comes from btnDosPrintBill3.Tag and stays only when the
                    // sender is not winPrintBill. A null Tag throws and cancels the print.
                    doc = "Customer#:" + btnDosPrintBill3.Tag.ToString();
                    if (sender == winPrintBill)
                    {
                        if (iib.Equals("1"))
                        {
                            // When iib is "1", the patient line also carries the gender label
                            // after a Sex/Age caption.
                            doc = "Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text + "      Sex/Age:" + lblGender.Text;
                        }
                        else
                        {
                            doc = "Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text;
                        }
                    }

                    YPost += 60;
                    e.Graphics.DrawString(doc, fntBold, System.Drawing.Brushes.Black, GLeftMargin, YPost);
                    if (sender == winPrintBill)
                    {
                        YPost += 30;
                        e.Graphics.DrawString("Department:" + lblCategory.Text, fntBold, System.Drawing.Brushes.Black, GLeftMargin, YPost);
                        // The right-hand fields (doctor, and date below) use a fixed x of 650 −
                        // 100 = 550, which does not follow GLeftMargin or PrntCOlWi.
                        LenLoc = 650;
                        e.Graphics.DrawString((docReqd ? "Doctor:" : "") + lblDoctor.Text, fntBold, System.Drawing.Brushes.Black, LenLoc - 100, YPost);
                    }


                    // doc is reused to hold the bill number and then the date, each taken from the
                    // control set that matches the sender.
                    doc = sender == winPrintBill ? txtEntryNo.Text : txtEntryNo3.Text;
                    YPost += 30;
                    e.Graphics.DrawString("Bill No:" + doc, fntBold, System.Drawing.Brushes.Black, GLeftMargin, YPost);

                    doc = sender == winPrintBill ? dtpDate.Text : dtpDate3.Text;
                    LenLoc = 650;
                    e.Graphics.DrawString("Date:" + doc, fntBold, System.Drawing.Brushes.Black, LenLoc - 100, YPost);

                    YPost += 20;
                    e.Graphics.DrawLine(Pens.Red, new Point(GLeftMargin, YPost), new Point(GLeftMargin + PrntCOlWi, YPost));
                    // headerType codes pick the layout. "a" is amount only. "adb" is amount,
                    // discount and paid. "aib" is amount, insurance and paid. "adib" is amount,
                    // discount, insurance and paid.
                    string headerType = "a";

                    // The column table and the NET PAYABLE line are drawn only when the
                    // printWithSave field is true. Otherwise the page goes straight to an "Amount
                    // Received" line.
                    if (printWithSave == true)
                    {
                        if (sender == winPrintBill)
                        {
                            // The header texts of grid columns 4 and 5 hold the discount and
                            // insurance totals and are parsed as floats. A positive discount,
                            // whether typed or totalled, forces the discount column on, and a
                            // positive insurance total forces the insurance column on. Non-numeric
                            // header text throws and cancels the print.
                            if (float.Parse(txtDiscount.Text) > 0 || float.Parse(g12.Columns[4].HeaderText) > 0)
                            {
                                adb = "1";
                            }

                            if (float.Parse(g12.Columns[5].HeaderText) > 0)
                            {
                                aib = "1";
                            }
                        }
                        else
                        {
                            if (float.Parse(txtDiscount3.Text) > 0 || float.Parse(g32.Columns[4].HeaderText) > 0)
                            {
                                adb = "1";
                            }

                            if (float.Parse(g32.Columns[5].HeaderText) > 0)
                            {
                                aib = "1";
                            }
                        }



                        // When both flags are "1", the four-column "adib" layout wins. Otherwise
                        // whichever single flag is set decides, and with neither set the layout
                        // stays "a".
                        if (adb.Equals("1") && aib.Equals("1"))
                        {
                            headerType = "adib";
                        }
                        else if (adb.Equals("1"))
                        {
                            headerType = "adb";
                        }
                        else if (aib.Equals("1"))
                        {
                            headerType = "aib";
                        }



                        // The particulars width is what is left after the amount columns. With
                        // PrntCOlWi 760 and AmountWidth 100, this gives 660 for "a", 460 for
                        // "adb"/"aib" and 360 for "adib". In each case the particulars column plus
                        // the amount columns in use fill exactly PrntCOlWi.
                        if (headerType == "a")
                        {
                            PartClmWiX = PrntCOlWi - AmountWidth;
                        }
                        else if (headerType == "adb" || headerType == "aib")
                        {
                            PartClmWiX = PrntCOlWi - (3 * AmountWidth);
                        }
                        else if (headerType == "adib")
                        {
                            PartClmWiX = PrntCOlWi - (4 * AmountWidth);
                        }


                        // These are the column start positions. With margin 20 in "adib", they are
                        // Amount 380, Discount 480, Insurance 580 and ColHtY 680, so the last
                        // column ends at 780, which is margin + width. ColHtY is only used by the
                        // "adib" layout.
                        LeftColX = GLeftMargin;
                        AmtClmWiX = LeftColX + PartClmWiX;
                        DiscClmWiX = AmtClmWiX + AmountWidth;
                        InsClmWiX = DiscClmWiX + AmountWidth;
                        ColHtY = InsClmWiX + AmountWidth;

                        // md is a form field added as an extra vertical gap here. It is also
                        // subtracted from the x of the amount value in the summary row.
                        YPost = YPost + md;

                        e.Graphics.DrawString("Particulars", fntColHdr, System.Drawing.Brushes.Black, LeftColX, YPost);

                        // The Amount label sits at the left of its column. The later labels are
                        // shifted right by the offset CModule.rjjw returns for the text and the
                        // column width.
                        LenLoc = AmtClmWiX;
                        e.Graphics.DrawString(" Amount", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                        if (headerType == "adb")
                        {



                            // In the "adb" layout, the column at InsClmWiX is labelled Paid, so no
                            // insurance column appears.
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(" Discount", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Discount", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(" Paid", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Paid", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);
                        }
                        else if (headerType == "adib")
                        {
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(" Discount", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Discount", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(" Insurance", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Insurance", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                            LenLoc = InsClmWiX + AmountWidth;
                            LenLoc += CModule.rjjw(" Paid", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Paid", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                        }
                        else if (headerType == "aib")
                        {
                            // In the "aib" layout, insurance moves into the second slot
                            // (DiscClmWiX) and Paid into the third, which leaves no empty column
                            // between them.
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(" Insurance", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Insurance", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);

                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(" Paid", AmountWidth, fntColHdr, e.Graphics);
                            e.Graphics.DrawString(" Paid", fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);
                        }


                        YPost += 30;
                        e.Graphics.DrawLine(Pens.Red, new Point(GLeftMargin, YPost), new Point(GLeftMargin + PrntCOlWi, YPost));

                        YPost += 5;
                        // Sums the amounts of asterisk-marked rows over the first RowCount − 1
                        // rows. A row whose cell 2 text contains "*" adds cell 3 parsed as a
                        // float. For example, rows "ECG*" 150, "Consult" 300 and "X-Ray*" 250 give
                        // InsTotal 400. A null cell value or non-numeric amount throws and cancels
                        // the print.
                        ItmeCnt = sender == winPrintBill ? g1.RowCount : g3.RowCount;
                        for (i = 0; i < ItmeCnt - 1; i++)
                        {
                            DataGridViewRow dgvr;
                            if (sender == winPrintBill)
                            {
                                dgvr = g1.Rows[i];
                            }
                            else
                            {
                                dgvr = g3.Rows[i];
                            }

                            if (dgvr.Cells[2].Value.ToString().Contains("*"))
                            {
                                InsTotal += float.Parse(dgvr.Cells[3].Value.ToString());
                            }
                        }


                        // The table body is one summary row, not one line per item. Its label is
                        // the paymentParticulars registry text, and its amount is the header total
                        // of grid column 3.
                        YPost = YPost + 20;

                        LenLoc = LeftColX;
                        ddd = sender == winPrintBill ? g12.Columns[3].HeaderText : g32.Columns[3].HeaderText;

                        e.Graphics.DrawString(particulars, fntColHdr, System.Drawing.Brushes.Black, LenLoc, YPost);


                        LenLoc = AmtClmWiX;
                        LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                        // The amount value is right-shifted by the rjjw offset and then moved left
                        // by md.
                        e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc - md, YPost);

                        // Net payable is the amount total minus the sum of the discount total, the
                        // insurance total and the asterisk-row total. For example, 1000 − (100 +
                        // 200 + 400) = 300.
                        npayable = float.Parse(sender == winPrintBill ? g12.Columns[3].HeaderText : g32.Columns[3].HeaderText) - (float.Parse(sender == winPrintBill ? g12.Columns[4].HeaderText : g32.Columns[4].HeaderText) + float.Parse(sender == winPrintBill ? g12.Columns[5].HeaderText : g32.Columns[5].HeaderText) + InsTotal);

                        // In "adib", the discount and insurance header totals fill the middle
                        // columns, and the asterisk-row total InsTotal is printed under Paid at
                        // ColHtY.
                        if (headerType == "adib")
                        {

                            ddd = sender == winPrintBill ? g12.Columns[4].HeaderText : g32.Columns[4].HeaderText;
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                            ddd = sender == winPrintBill ? g12.Columns[5].HeaderText : g32.Columns[5].HeaderText;
                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                            ddd = String.Format(fmtStr, InsTotal);
                            LenLoc = ColHtY;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                        }
                        // In "aib", the insurance total goes in the second slot and InsTotal under
                        // Paid in the third.
                        if (headerType == "aib")
                        {
                            ddd = sender == winPrintBill ? g12.Columns[5].HeaderText : g32.Columns[5].HeaderText;
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                            ddd = String.Format(fmtStr, InsTotal);
                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);


                        }

                        // In "adb", the discount total goes in the second slot and InsTotal under
                        // Paid in the third.
                        if (headerType == "adb")
                        {
                            ddd = sender == winPrintBill ? g12.Columns[4].HeaderText : g32.Columns[4].HeaderText;
                            LenLoc = DiscClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                            ddd = String.Format(fmtStr, InsTotal);
                            LenLoc = InsClmWiX;
                            LenLoc += CModule.rjjw(ddd, AmountWidth, fnt3, e.Graphics);
                            e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, LenLoc, YPost);

                        }

                        YPost = YPost + 20;
                        e.Graphics.DrawLine(Pens.Red, new Point(GLeftMargin, YPost), new Point(GLeftMargin + PrntCOlWi, YPost));


                        // fmtStr is a form-level format string used for every money value. The NET
                        // PAYABLE line is centered like the header lines.
                        ddd = "NET PAYABLE:" + DbModule.gCurrency + " " + String.Format(fmtStr, npayable) + "/-";
                        YPost += 20;
                        stringSize = e.Graphics.MeasureString(ddd, fntCaption);
                        e.Graphics.DrawString(ddd, fntCaption, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);

                        // The payment line includes a Discount part only when the discount text
                        // parses above zero. "Refund" or "Current Payment" is chosen by whether
                        // lblPayment3 contains "Re", for either sender. The balance label text is
                        // printed as is, without formatting.
                        ddd = sender == winPrintBill ? txtDiscount.Text : txtDiscount3.Text;
                        if (float.Parse(ddd) > 0)
                        {
                            ddd = (lblPayment3.Text.Contains("Re") ? "Refund: " : "Current Payment: ") + DbModule.gCurrency + " "
                                + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtPayment.Text : txtPayment3.Text)) + "/-"

                                + "   Discount:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtDiscount.Text : txtDiscount3.Text)) + "/-  Balance:" + DbModule.gCurrency + " " + (sender == winPrintBill ? lblBalance.Text : lblBalance3.Text) + "/-";
                        }
                        else
                        {
                            ddd = (lblPayment3.Text.Contains("Re") ? "Refund: " : "Current Payment: ") + DbModule.gCurrency + " "
                                + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtPayment.Text : txtPayment3.Text)) + "/-  Balance:" + DbModule.gCurrency + " " + (sender == winPrintBill ? lblBalance.Text : lblBalance3.Text) + "/-";
                        }
                    }
                    else
                    {
                        // Without printWithSave, the same discount rule applies, but the wording
                        // is "Amount Received" and no balance is shown.
                        ddd = sender == winPrintBill ? txtDiscount.Text : txtDiscount3.Text;
                        if (float.Parse(ddd) > 0)
                        {
                            ddd = (lblPayment3.Text.Contains("Re") ? "Refund: " : "Amount Received: ") + DbModule.gCurrency + " "
                                + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtPayment.Text : txtPayment3.Text)) + "/-"

                                + "   Discount:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtDiscount.Text : txtDiscount3.Text)) + "/-";
                        }
                        else
                        {
                            ddd = (lblPayment3.Text.Contains("Re") ? "Refund: " : "Amount Received: ") + DbModule.gCurrency + " "
                                + string.Format(fmtStr, float.Parse(sender == winPrintBill ? txtPayment.Text : txtPayment3.Text)) + "/-";
                        }
                    }


                    // Whichever payment line was built is centered 40 units below the previous
                    // line.
                    YPost += 40;
                    stringSize = e.Graphics.MeasureString(ddd, fntCaption);
                    e.Graphics.DrawString(ddd, fntCaption, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi - stringSize.Width) / 2, YPost);


                    ddd = ("Authorised Signatory [with Status & Seal]");
                    stringSize = e.Graphics.MeasureString(ddd, fnt3);
                    YPost += 80;
                    // The signatory caption is centered within the right half of the width: x =
                    // GLeftMargin + W/2 + (W/2 − text width)/2. For example, 20 + 380 + (380 −
                    // 250)/2 = 465.
                    e.Graphics.DrawString(ddd, fnt3, System.Drawing.Brushes.Black, GLeftMargin + (PrntCOlWi / 2) + ((PrntCOlWi / 2) - stringSize.Width) / 2, YPost);





                    YPost += 20;
                    e.Graphics.DrawLine(Pens.Red, new Point(GLeftMargin, YPost), new Point(GLeftMargin + PrntCOlWi, YPost));
                    YPost += 5;

                    LenLoc = GLeftMargin;
                    // The footer line shows the clerk name, the date from CModule.systemDate and
                    // the current clock time.
                    e.Graphics.DrawString("E & OE  Clerk:" + stmp + ",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), fntMCPF, System.Drawing.Brushes.Black, LenLoc, YPost);

                }

            }
            catch (Exception ex)
            {
                // Cancelling stops the print job so no partly drawn page is sent, and the
                // exception message is shown to the user.
                e.Cancel = true;
                MessageBox.Show(ex.Message, "Print Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the bill as a text file and then starts pbat.bat. It only runs when txtPayment
        /// parses above zero. That float.Parse sits outside any try, so non-numeric payment text
        /// throws from this click handler.
        /// </summary>
        private void btnPrintBillDos_Click(object sender, EventArgs e)
        {
            // These control characters are written in front of lines. esc begins the sequence
            // repeated in the paper-positioning loop, expandCh precedes the company name and
            // greeting lines, and compCh precedes every other printed line.
            char esc = (char)27;
            char expandCh = (char)14;
            char compCh = (char)15;
            string doc = "";
            string headerType = "a";
            string cbl = "";
            string ppa = "";
            string finCompanyName = "", headerLine2 = "", headerLine3 = "", tranDept = "", finCaption = "";
            string currYear = "NA", newArrival = "NA";
            string cddline1 = "";
            string ddd;

            int pPgTms = 0;
            int i = 0, papG = 0;
            int leftX = 0;
            int AmountWidth = 0, ColWi = 0;
            int PartClmWiX = 0;
            StreamWriter vp = null;
            FileStream vpr = null;
            DataGridViewRow dgvr;
            int columnHdrPosY = 0, phLn = 0;
            float InsTotal = 0, npayable = 0;

            bool docReqd;


            string iib = "1", aib = "0", adb = "0";


            // Nothing is written when the payment is zero or negative.
            if (float.Parse(txtPayment.Text) > 0)
            {

                try
                {
                    // The printingMedia setting is concatenated directly before the file name, so
                    // it must end with a path separator. FileMode.Create overwrites any earlier
                    // printOutDoc.prn.
                    cddline1 = ConfigurationManager.AppSettings["printingMedia"];
                    vpr = new FileStream(cddline1 + "printOutDoc.prn", FileMode.Create);
                    vp = new StreamWriter(vpr);
                }
                catch (Exception e1)
                {
                    ddd = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the exception text mentions "privilege", a hint about choosing another
                    // drive is shown. Otherwise the message and the configured path are shown. In
                    // both cases the method returns before any content is written.
                    MessageBox.Show(e1.ToString().Contains("privilege") ? ddd : e1.Message.ToString() + " " + cddline1 + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                try
                {

                    // These values count characters and lines, not page units. leftX is the number
                    // of indent spaces, ColWi is the line width and AmountWidth is the width of
                    // each numeric column. columnHdrPosY is how many times the escape sequence is
                    // written. Split(';')[0] keeps only the first field of a semicolon list.
                    columnHdrPosY = int.Parse(ConfigurationManager.AppSettings["pullPaperDown"]);
                    papG = int.Parse(ConfigurationManager.AppSettings["pushPaperUp"]);
                    leftX = int.Parse(ConfigurationManager.AppSettings["leftMarginPymt"]);
                    phLn = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                    pPgTms = int.Parse(ConfigurationManager.AppSettings["printHeader"].Split(';')[0]);
                    ColWi = int.Parse(ConfigurationManager.AppSettings["paperWidthPymtDos"]);
                    AmountWidth = int.Parse(ConfigurationManager.AppSettings["paymentAmountWidthDos"]);



                    // These are the same registry lookups as the page path, except that the
                    // paymentParticulars text goes into doc and becomes the label of the summary
                    // row.
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    cmdR.Parameters[0].Value = "paymentDeptName";
                    tranDept = cmdR.ExecuteScalar().ToString();


                    cmdR.Parameters[0].Value = "paymentBillCaption";
                    finCaption = cmdR.ExecuteScalar().ToString();


                    cmdR.Parameters[0].Value = "paymentParticulars";
                    doc = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "showInsuranceInCash";
                    aib = cmdR.ExecuteScalar().ToString();


                    cmdR.Parameters[0].Value = "showSexAgeInCash";
                    iib = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "showDiscountInCash";
                    adb = cmdR.ExecuteScalar().ToString();


                    cmdR.Parameters[0].Value = "showDoctorInPrint";
                    docReqd = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;





                    ppa = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId); //SIGNATRY

                    finCompanyName = DbModule.companyName;

                    headerLine2 = DbModule.secondLine;
                    headerLine3 = DbModule.thirdLine;
                    // The greetings and newArrival registry texts are appended at the bottom
                    // unless they equal the sentinel "NA".
                    currYear = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='greetings'");
                    newArrival = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='newArrival'");
                    ppa = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId); //SIGNATRY



                    // Writes esc, "j" and "H" as its own line once for each unit of columnHdrPosY.
                    // A value of zero or less writes none.
                    for (i = 1; i <= columnHdrPosY; i++)
                    {
                        vp.WriteLine(new string(esc, 1) + "j" + new string('H', 1));
                    }


                    vp.WriteLine("");

                    // Dashed rules are leftX + ColWi long and are not indented, so they also run
                    // across the margin.
                    ddd = new string('-', leftX + ColWi);
                    vp.WriteLine(compCh + ddd);



                    // The company name line uses half the indent and half the width together with
                    // the expandCh prefix. Every other header line uses the full leftX and ColWi
                    // after compCh.
                    vp.WriteLine(expandCh + new string(' ', leftX / 2) + CModule.acc(finCompanyName, ColWi / 2));

                    vp.WriteLine(compCh + new string(' ', leftX) + CModule.acc(headerLine2, ColWi));
                    vp.WriteLine(compCh + new string(' ', leftX) + CModule.acc(headerLine3, ColWi));

                    for (i = 1; i <= 1; i++)
                    {
                        vp.WriteLine("");
                    }

                    vp.WriteLine(compCh + new string(' ', leftX) + CModule.acc(tranDept, ColWi));
                    vp.WriteLine(compCh + new string(' ', leftX) + CModule.acc(finCaption, ColWi));


                    for (i = 1; i <= 2; i++)
                    {
                        vp.WriteLine("");
                    }


                    // When iib is "1", the patient line adds gender and the lblDob text. The line
                    // is passed to CModule.Ljj with width ColWi/2 + 25.
                    if (iib.Equals("1"))
                    {
                        ddd = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text + "   Sex/Age:" + lblGender.Text + "/" + lblDob.Text, (ColWi / 2) + 25);
                    }
                    else
                    {
                        ddd = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text, (ColWi / 2) + 25);
                    }
                    vp.WriteLine(compCh + new string(' ', leftX) +ddd);


                    vp.WriteLine("");

                    // Department fills the left half (ColWi/2), and the doctor text fills ColWi/2
                    // − 5 on the right. The label "Doctor:" appears only when docReqd is set.
                    ddd = CModule.Ljj("Department:" + lblCategory.Text, ColWi / 2) + CModule.rjj((docReqd ? "Doctor:" : "") + lblDoctor.Text, (ColWi / 2) - 5);
                    vp.WriteLine(compCh + new string(' ', leftX) + ddd);

                    vp.WriteLine("");
                    // The bill number and date always come from txtEntryNo and dtpDate; this path
                    // never reads the controls ending in 3.
                    ddd = CModule.Ljj("Bill No:" + txtEntryNo.Text + "     Date:" + dtpDate.Text, leftX + ColWi);
                    vp.WriteLine(compCh + new string(' ', leftX) + ddd);


                    ddd = new string('-', leftX + ColWi);
                    vp.WriteLine(compCh + ddd);






                    // The column table, net payable and balance appear only when sender is btnAdd.
                    // Any other button falls to the "Amount Received" branch below.
                    if (sender == btnAdd)
                    {
                        if (float.Parse(txtDiscount.Text) > 0 || float.Parse(g12.Columns[4].HeaderText) > 0)
                        {
                            adb = "1";
                        }

                        if (float.Parse(g12.Columns[5].HeaderText) > 0)
                        {
                            aib = "1";
                        }








                        if (adb.Equals("1") && aib.Equals("1"))
                        {
                            headerType = "adib";
                        }
                        else if (adb.Equals("1"))
                        {
                            headerType = "adb";
                        }
                        else if (aib.Equals("1"))
                        {
                            headerType = "aib";
                        }






                        // Widths here keep 5 characters spare. With ColWi 80 and AmountWidth 12,
                        // this gives 63 for "a", 39 for "adb"/"aib" and 27 for "adib". For "adib",
                        // 27 + 4 × 12 = 75 = ColWi − 5.
                        if (headerType == "a")
                        {
                            PartClmWiX = ColWi - (AmountWidth + 5);
                        }
                        else if (headerType == "adb" || headerType == "aib")
                        {
                            PartClmWiX = ColWi - (3 * AmountWidth + 5);
                        }
                        else if (headerType == "adib")
                        {
                            PartClmWiX = ColWi - (4 * AmountWidth + 5);
                        }


                        // The header row is built from the same label sets as the page path. Each
                        // label is passed through CModule.Ljj or rjj with its column width.
                        if (headerType == "a")
                        {
                            ddd = CModule.Ljj("Particulars", PartClmWiX) +
                                CModule.rjj("Amount", AmountWidth);
                        }

                        else if (headerType == "adb")
                        {
                            ddd = CModule.Ljj("Particulars", PartClmWiX) +
                                CModule.rjj("Amount", AmountWidth) +
                                CModule.rjj("Discount", AmountWidth) +





                                CModule.rjj("Paid", AmountWidth);
                        }
                        else if (headerType == "adib")
                        {
                            ddd = CModule.Ljj("Particulars", PartClmWiX) +
                                CModule.rjj("Amount", AmountWidth) +
                                CModule.rjj("Discount", AmountWidth) +
                                CModule.rjj("Insurance", AmountWidth) +




                                CModule.rjj("Paid", AmountWidth);
                        }
                        else if (headerType == "aib")
                        {
                            ddd = CModule.Ljj("Particulars", PartClmWiX) +
                                CModule.rjj("Amount", AmountWidth) +
                                CModule.rjj("Insurance", AmountWidth) +


                                CModule.rjj("Paid", AmountWidth);
                        }
                        vp.WriteLine(compCh + new string(' ', leftX) + ddd);


                        ddd = new string('-', leftX + ColWi);
                        vp.WriteLine(compCh + ddd);

                        // This is the same asterisk-row sum as the page path, but always over g1.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            dgvr = g1.Rows[i];
                            if (dgvr.Cells[2].Value.ToString().Contains("*"))
                            {
                                InsTotal += float.Parse(dgvr.Cells[3].Value.ToString());
                            }
                        }

                        // Net payable uses the same formula as the page path, with totals from the
                        // g12 column headers.
                        npayable = float.Parse(g12.Columns[3].HeaderText) - (float.Parse(g12.Columns[4].HeaderText) + float.Parse(g12.Columns[5].HeaderText) + InsTotal);



                        // There is one summary row labelled with the paymentParticulars text. As
                        // on the page, the last column in each layout holds InsTotal formatted
                        // with fmtStr.
                        if (headerType == "a")
                        {



                            ddd = CModule.Ljj(doc, PartClmWiX) + CModule.rjj(g12.Columns[3].HeaderText, AmountWidth);

                        }
                        else if (headerType == "adib")
                        {
                            ddd = CModule.Ljj(doc, PartClmWiX) +
                                CModule.rjj(g12.Columns[3].HeaderText, AmountWidth) +
                                CModule.rjj(g12.Columns[4].HeaderText, AmountWidth) +
                                CModule.rjj(g12.Columns[5].HeaderText, AmountWidth) +
                                CModule.rjj(String.Format(fmtStr, InsTotal), AmountWidth);

                        }
                        else if (headerType == "aib")
                        {
                            ddd = CModule.Ljj(doc, PartClmWiX) +
                                CModule.rjj(g12.Columns[3].HeaderText, AmountWidth) +
                                CModule.rjj(g12.Columns[5].HeaderText, AmountWidth) +
                                CModule.rjj(String.Format(fmtStr, InsTotal), AmountWidth);

                        }

                        else if (headerType == "adb")
                        {
                            ddd = CModule.Ljj(doc, PartClmWiX) +
                                CModule.rjj(g12.Columns[3].HeaderText, AmountWidth) +
                                CModule.rjj(g12.Columns[4].HeaderText, AmountWidth) +
                                CModule.rjj(String.Format(fmtStr, InsTotal), AmountWidth);

                        }
                        vp.WriteLine(compCh + new string(' ', leftX) + ddd);

                        ddd = new string('-', leftX + ColWi);
                        vp.WriteLine(compCh + ddd);






                        vp.WriteLine("");

                        // The NET PAYABLE line is passed to CModule.acc with the full width leftX
                        // + ColWi, and then indented by leftX.
                        ddd = CModule.acc("NET PAYABLE:" + DbModule.gCurrency + " " + String.Format(fmtStr, npayable) + "/-", leftX + ColWi);
                        vp.WriteLine(compCh + new string(' ', leftX) + ddd);


                        vp.WriteLine("");

                        // Unlike the page path, this path has no Refund wording; the prefix is
                        // always "Current Payment".
                        cbl = "Current Payment:" + DbModule.gCurrency + " ";





                        // The Discount part is included only when txtDiscount parses above zero.
                        // The balance is copied from lblBalance as text.
                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            ddd = CModule.acc(cbl + String.Format(fmtStr, txtPayment.Text) + "/-" + "   Discount:" + DbModule.gCurrency + " " + String.Format(fmtStr, txtDiscount.Text) + "/-  Balance:" + DbModule.gCurrency + " " + lblBalance.Text + "/-", leftX + ColWi);
                        }
                        else
                        {
                            ddd = CModule.acc(cbl + String.Format(fmtStr, txtPayment.Text) + "/-" + "     Balance:" + DbModule.gCurrency + " " + lblBalance.Text + "/-", leftX + ColWi);
                        }


                    }
                    else
                    {
                        // The non-btnAdd branch skips the table and writes only the received
                        // amount and any discount.
                        vp.WriteLine("");
                        cbl = "Amount Received:" + DbModule.gCurrency + " ";

                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            ddd = CModule.acc(cbl + String.Format(fmtStr, txtPayment.Text) + "/-" + "   Discount:" + DbModule.gCurrency + " " + String.Format(fmtStr, txtDiscount.Text) + "/-", leftX + ColWi);
                        }
                        else
                        {
                            ddd = CModule.acc(cbl + String.Format(fmtStr, txtPayment.Text) + "/-", leftX + ColWi);
                        }
                    }


                    // Both branches leave the payment line in ddd, and it is written once here
                    // after compCh and the indent.
                    vp.WriteLine(compCh + new string(' ', leftX) + ddd);





                    vp.WriteLine("");
                    vp.WriteLine("");
                    vp.WriteLine("");


                    // The signatory caption is passed to CModule.rjj with width ColWi − 15.
                    ddd = CModule.rjj("Authorised Signatory [with Status & Seal]", ColWi - 15);

                    vp.WriteLine(compCh + new string(' ', leftX) + ddd);
                    ddd = new string('-', leftX + ColWi);
                    vp.WriteLine(compCh + ddd);

                    ddd = CModule.Ljj("E & OE  Clerk:" + ppa + ",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), leftX + ColWi);
                    vp.WriteLine(compCh + new string(' ', leftX) + ddd);

                    // Each optional closing message is printed after expandCh with width 46,
                    // followed by a blank line.
                    if (currYear != "NA")
                    {
                        vp.WriteLine(expandCh + new string(' ', leftX) + CModule.acc(currYear, 46));
                        vp.WriteLine("");
                    }

                    if (newArrival != "NA")
                    {
                        vp.WriteLine(expandCh + new string(' ', leftX) + CModule.acc(newArrival, 46));
                        vp.WriteLine("");
                    }


                    // Closing the writer flushes the content to printOutDoc.prn before pbat.bat is
                    // started. The batch file is named without a path, so it is looked up relative
                    // to the process's current directory.
                    vp.Close();
                    System.Diagnostics.Process.Start("pbat.bat");



                }


                catch (Exception ex)
                {
                    // Any error after the file is open shows its message. The .prn file may then
                    // be left partly written.
                    MessageBox.Show(ex.Message, "Print Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                    // The finally block closes the writer and its stream on every path once the
                    // file has been opened, including when writing stops on an exception.
                    vp.Close();
                    vpr.Close();
                }
            }
        }
    }
}
