/*
 * Handlers for a partial CheckUp form that prints a service bill and manages the form's screens
 * and dates. The page handler builds the whole bill from several sources: app settings, database
 * lookups through DbModule, and the form's text boxes and labels. It places every line with a
 * running top position, and the amount columns are laid out from the paper width. The print button
 * either previews winPrintBill or prints it directly, depending on the billing printer setting and
 * the continuous-print box. Other handlers refill g2 on a timer, guard closing while images are
 * attached, keep the three date pickers in order and toggle buttons. Several handlers share cmdR
 * and read this.Tag to choose their mode, so each one resets the command text and parameters
 * before running it.
 */
using System;
using System.Data;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Drawing.Imaging;


using System.Drawing.Printing;


namespace Welsaren
{
    public partial class CheckUp : System.Windows.Forms.Form
    {
        #region OTHER PROCEDURE
        /// <summary>
        /// Draws the whole service bill onto a single page. Everything runs inside one try block,
        /// so any missing config key or non-numeric text box ends drawing at that point, whatever
        /// was already drawn stays on the page, and the error is shown.
        /// </summary>
        private void winPrintBill_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // This default is replaced by the winFontNameSvc setting before any font is built, so
            // it never reaches a font.
            string fontName = "Verdana";
            string put1 = "";
            string dc = "";
            string receiptCaption = "";
            float netTotal = 0;
            string companyName = "";
            string companyAddress = "";
            string companyAddress2 = "";
            string deptNameSvc = "";
            string clk = "";
            float mrementAdd = 0;
            float balance = 0;
            bool isShowSelfInBill = false;
            // All column starts stay 0 until the column layout is computed further down. Any use
            // before that point, such as the External "Ref:" line or the first CModule.rjjw call,
            // therefore sees 0.
            int colStartService = 0;
            int colStartAmount = 0;
            int colStartDiscount = 0;
            int colStartInsurance = 0;
            int colStartEnd = 0;
            int paperWidthSvcWin = 0;
            int captionStart = 0;
            int amountWidth = 0;
            int topPosition = 0;
            int leftPosSvcWin = 0;


          
            float mrementryvalue = 0;




            // These three flags default to "0" but are overwritten from app settings inside the
            // try. Each is later compared only with "1", so any other value means off.
            string pno = "0";
    



            string ic = "0";

            string sx = "0";

            try
            {
              
              
                // The setting holds four numbers split on ';' and used later as the logo
                // rectangle's x, y, width and height, for example "10;10;100;60". Fewer than four
                // parts fails only when the logo is actually drawn.
                string[] sliptlogoarray = ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
                fontName = ConfigurationManager.AppSettings["winFontNameSvc"];

                // Font sizes are parsed with int.Parse and then cast to float, so a fractional
                // setting such as "10.5" throws and ends the drawing. The department font uses the
                // caption size plus 2, and the footer font uses the content size minus 1.
                Font companyFont = new System.Drawing.Font(fontName,(float)int.Parse(ConfigurationManager.AppSettings["winCompanyFontSizeSvc"]),System.Drawing.FontStyle.Bold ,System.Drawing.GraphicsUnit.Point);
                Font addressHeadingFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winContentFontSizeSvc"]), System.Drawing.GraphicsUnit.Point);
                Font addressBoldFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winContentFontSizeSvc"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);

                Font receiptCaptionFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeSvc"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                Font engCaptionFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeSvc"]), System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
                Font deptBoldFontVerd = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeSvc"]) + 2, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);

            

                Font addressSmallFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["winContentFontSizeSvc"]) - 1, System.Drawing.GraphicsUnit.Point);
                Font colHeaderFont = new System.Drawing.Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["colHeaderFontSize"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);

                // These settings are all in page units. leftMarginSvcWin is the x offset of every
                // left-aligned item, and paperWidthSvcWin is the span used for centring and for
                // the ruled lines.
                leftPosSvcWin = int.Parse(ConfigurationManager.AppSettings["leftMarginSvcWin"]);

                paperWidthSvcWin = int.Parse(ConfigurationManager.AppSettings["paperWidthSvcWin"]);


                amountWidth = int.Parse(ConfigurationManager.AppSettings["amountWidthSvc"]);




                topPosition = int.Parse(ConfigurationManager.AppSettings["topMarginSvc"]);

                deptNameSvc = ConfigurationManager.AppSettings["deptNameSvc"];

                receiptCaption = ConfigurationManager.AppSettings["receiptCaptionSvc"];

                pno = ConfigurationManager.AppSettings["showPatientNoSvc"];
                ic = ConfigurationManager.AppSettings["showInsuranceInSvc"];
                sx = ConfigurationManager.AppSettings["showSexAgeInSvc"];


                put1 = ConfigurationManager.AppSettings["showSelfInSvc"];
                // Only the exact string "1" turns on showing "SELF" as the referring doctor; any
                // other value hides it.
                isShowSelfInBill = put1.Equals("1") ? true : false;


                // cmdR is also used by timer1_Tick and CheckUp_FormClosing, so its parameters are
                // cleared before this stored procedure call.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "showDoctorInPrint";
                cmdR.ExecuteScalar().ToString().Equals("1");


                // The clerk name comes from the users table for the logged-in user id and appears
                // only in the footer line at the bottom of the bill.
                clk = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                // When the Tag holds "Internal" or "External", the three header lines come from
                // the captionsSub rows under the 'SERVICES' caption. Otherwise they come from the
                // company values already held in DbModule.
                if (this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                {
                    int captionId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='SERVICES'"));
                    companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + captionId);
                    companyAddress = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + captionId);
                    companyAddress2 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + captionId);
                }
                else
                {
                    companyName = DbModule.companyName;
                    companyAddress = DbModule.secondLine;
                    companyAddress2 = DbModule.thirdLine;
                }

                // Each header line is placed 30 units below the previous one and centred as x =
                // left + (width - measured width) / 2. For example, with left 20, width 700 and a
                // 300-wide name, x is 220.
                topPosition += 30;
                SizeF mesureSize = e.Graphics.MeasureString(companyName, companyFont);
                e.Graphics.DrawString(companyName, companyFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize.Width) / 2f), (float)(topPosition));
                topPosition += 30;
                SizeF mesureSize1 = e.Graphics.MeasureString(companyAddress, addressBoldFont);
                e.Graphics.DrawString(companyAddress, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize1.Width) / 2f), (float)(topPosition));
                topPosition += 30;
                SizeF mesureSize2 = e.Graphics.MeasureString(companyAddress2, addressHeadingFont);
                e.Graphics.DrawString(companyAddress2, addressHeadingFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize2.Width) / 2f), (float)(topPosition));
                // The department line, and its extra 30-unit step, are skipped when deptNameSvc is
                // empty or "NA", which moves everything below it up.
                if (!deptNameSvc.Equals("") && !deptNameSvc.Equals("NA"))
                {
                    topPosition += 30;
                    SizeF mesureSize3 = e.Graphics.MeasureString(deptNameSvc, deptBoldFontVerd);
                    e.Graphics.DrawString(deptNameSvc, deptBoldFontVerd, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize3.Width) / 2f), (float)(topPosition));
                }
                topPosition += 30;
                SizeF mesureSize4 = e.Graphics.MeasureString(receiptCaption, engCaptionFont);
                e.Graphics.DrawString(receiptCaption, engCaptionFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize4.Width) / 2f), (float)(topPosition));

                // The logo is placed at the absolute rectangle from customerLogoPosition, not at
                // topPosition, so it can overlap the header text. The image is disposed right
                // after drawing so the file is not held open.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    Image billHeadingImage = Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");

                    Rectangle rectangleBillHeaderImage = new Rectangle(int.Parse(sliptlogoarray[0]), int.Parse(sliptlogoarray[1]), int.Parse(sliptlogoarray[2]), int.Parse(sliptlogoarray[3])); //100x60 image size
                    e.Graphics.DrawImage(billHeadingImage, rectangleBillHeaderImage);
                    billHeadingImage.Dispose();
                }

                // Non-External bills show the patient line, Sex/Age, Ref and Department. External
                // bills show the patient line, Sex/Age and Ref, and skip the Department line.
                if (!this.Tag.ToString().Contains("External"))
                {

                    // In this branch showSexAgeInSvc ("sx") decides whether the patient name is
                    // appended to the patient number. The External branch uses showPatientNoSvc
                    // ("pno") for that instead.
                    if (sx.Equals("1"))
                        put1 = "Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text;
                    else
                    {
                        put1 = "Patient#:" + txtPatientNo.Text.Trim();
                    }

                    // The first patient line sits 60 units below the receipt caption, which leaves
                    // room for the logo band.
                    topPosition += 60;
                    e.Graphics.DrawString(put1, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin), (float)topPosition);

                    if (sx.Equals("1"))
                    {
                        put1 = "Sex/Age:" + lblGender.Text + "/" + lblDob.Text;
                        mrementryvalue = CModule.rjjw(put1, colStartEnd, addressHeadingFont, e.Graphics);
                        mrementryvalue = 650;
                        // The Sex/Age text goes on the same row as the patient line, at a fixed x
                        // of 650.
                        e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)topPosition);
                    }

                    // When isShowSelfInBill is set, the doctor text prints as is. Otherwise "SELF"
                    // prints as empty, so a bill for a SELF referral shows just "Ref:".
                    put1 = isShowSelfInBill ? cmbDoctor.Text : cmbDoctor.Text.Equals("SELF")? "":cmbDoctor.Text;
                    topPosition += 30;
                    mrementryvalue = leftPosSvcWin;
                    e.Graphics.DrawString("Ref:" + put1, addressBoldFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)topPosition);

                    topPosition += 30;
                    e.Graphics.DrawString("Department:" + lblCategory.Text, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin), (float)topPosition);

                }
                else
                {
                  
                    if (pno.Equals("1"))
                        put1 = "Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text;
                    else
                    {
                        // With pno off, the External patient line shows lblPatient's text after
                        // "Patient#:" instead of the patient number.
                        put1 = "Patient#:" + lblPatient.Text;
                    }

                    topPosition += 60;
                    e.Graphics.DrawString(put1, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin), (float)topPosition);

                    if (sx.Equals("1"))
                    {
                        put1 = "Sex/Age:" + lblGender.Text + "/" + lblDob.Text;
                        mrementryvalue = CModule.rjjw(put1, colStartEnd, addressHeadingFont, e.Graphics);
                        mrementryvalue = 650;
                        e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)topPosition);

                    }

                    put1 = isShowSelfInBill ? cmbDoctor.Text : cmbDoctor.Text.Equals("SELF")? "":cmbDoctor.Text;
                    topPosition += 30;
                    
                    // colStartService is still 0 here, so this Ref line starts at x 0 while the
                    // other header lines start at leftPosSvcWin.
                    mrementryvalue = colStartService;

                    e.Graphics.DrawString("Ref:" + put1, addressBoldFont,
                                                System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)topPosition);
                }

                topPosition += 30;
          
                e.Graphics.DrawString("Bill No:" + txtEntryNo.Text, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin), (float)topPosition);
                // The date is drawn at a fixed x of 550 (650 - 100) on the Bill No row, whatever
                // the paper width is.
                mrementryvalue = 650;
                e.Graphics.DrawString("Date:" + dtpCollectionDate.Text, addressBoldFont, System.Drawing.Brushes.Black, (float)(mrementryvalue - 100), (float)topPosition);

                topPosition += 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(leftPosSvcWin, topPosition), new System.Drawing.Point(leftPosSvcWin + paperWidthSvcWin, topPosition));


                // reportType selects the column layout: "adib" is amount, discount, insurance and
                // balance; "adb" is amount, discount and balance; "aib" is amount, insurance and
                // balance.
                string reportType = "adib";
                // The service description is the selected service when one is chosen. Otherwise it
                // is built from cell 3 of the rows of g1.
                if (!cmbService.Text.Equals("-Select One-"))
                {
                    dc = cmbService.Text;
                }
                else
                {
                    // The loop skips the last row. It stops at the first empty cell 3, takes the
                    // first row's text, and on any second non-empty row appends " etc" and stops.
                    // For example, rows "X-Ray" and "ECG" give "X-Ray etc".
                    for (int i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        DataGridViewRow row = g1.Rows[i];
                        if (row.Cells[3].Value.ToString().Equals(""))
                            break;
                        if (i == 0)
                            dc = row.Cells[3].Value.ToString();
                        else
                        {
                            dc += " etc";
                            break;
                        }
                    }

                }
                // A discount plus either insurance or ic = "1" gives "adib". A discount alone
                // gives "adb", and insurance or ic alone gives "aib". With neither, reportType
                // keeps its initial "adib". A non-numeric discount or insurance box throws and
                // ends the drawing here.
                if (float.Parse(txtDiscount.Text) > 0 && (float.Parse(txtInsurance.Text) > 0 || ic.Equals("1")))
                {
                    reportType = "adib";
                }
                else if (float.Parse(txtDiscount.Text) > 0)
                    reportType = "adb";
                else if ((float.Parse(txtInsurance.Text) > 0 || ic.Equals("1")))
                    reportType = "aib";

         

                // captionStart is the width left for the service caption after the amount columns
                // are taken from the paper width. For example, width 700 and amountWidth 100 give
                // 300 for "adib" and 400 for "adb" or "aib".
                switch(reportType)
                {
                    case "a":
                        captionStart = paperWidthSvcWin - amountWidth;
                        break;
                    case "adb":
                    case "aib":
                        captionStart = paperWidthSvcWin - 3 * amountWidth;
                        break;
                    case "adib": 
                        captionStart = paperWidthSvcWin - 4 * amountWidth;
                        break;
                }



                // The columns are placed one amountWidth apart from the caption's end. With left
                // 20 and the numbers above, "adib" gives amount 320, discount 420, insurance 520
                // and balance 620, so the last column ends at 720 = left + width.
                colStartService = leftPosSvcWin;
                colStartAmount = colStartService + captionStart;
                colStartDiscount = colStartAmount + amountWidth;
                colStartInsurance = colStartDiscount + amountWidth;
                colStartEnd = colStartInsurance + amountWidth;

                topPosition += 10;
                e.Graphics.DrawString(lblSsName.Text, colHeaderFont, System.Drawing.Brushes.Black, (float)(colStartService), (float)(topPosition));



                mrementryvalue = colStartAmount;
                // The Amount heading starts at its column's left edge. The other headings are
                // shifted inside their column by what CModule.rjjw returns for the text and
                // amountWidth.
                e.Graphics.DrawString(" Amount", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));

                if (reportType.Equals("adb"))
                {
                    // In the "adb" and "aib" layouts the second column slot (colStartDiscount)
                    // holds Discount or Insurance, and Balance goes in the third slot
                    // (colStartInsurance).
                    mrementryvalue = colStartDiscount;
                    mrementryvalue += CModule.rjjw(" Discount", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Discount", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    mrementryvalue = colStartInsurance;
                    mrementryvalue += CModule.rjjw(" Balance", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                }
                else if (reportType.Equals("adib"))
                {
                    mrementryvalue = colStartDiscount;
                    mrementryvalue += CModule.rjjw(" Discount", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Discount", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    mrementryvalue = colStartInsurance;
                    mrementryvalue += CModule.rjjw(" Insurance", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Insurance", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    mrementryvalue = colStartEnd;
                    mrementryvalue += CModule.rjjw(" Balance", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));

                }
                else if (reportType.Equals("aib"))
                {
                    mrementryvalue = colStartDiscount;
                    mrementryvalue += CModule.rjjw(" Insurance", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Insurance", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    mrementryvalue = colStartInsurance;
                    mrementryvalue += CModule.rjjw(" Balance", amountWidth, colHeaderFont, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeaderFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));

                }

                topPosition += 30;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(leftPosSvcWin, topPosition), new System.Drawing.Point(leftPosSvcWin + paperWidthSvcWin, topPosition));
                topPosition += 5;

         

                // mrementAdd adds up cell 3 of every row, except the last, whose cell 2 contains
                // "*". That sum is subtracted from the fee in the net total below. A non-numeric
                // cell 3 on such a row throws.
                for (int j = 0; j < g1.RowCount - 1; j++)
                {
                    DataGridViewRow row = g1.Rows[j];

                    if (row.Cells[2].Value.ToString().Contains("*"))
                        mrementAdd += float.Parse(row.Cells[3].Value.ToString());
                }

                // The bill body is a single line: the service description and the fee, followed by
                // the layout's discount, insurance and balance figures.
                topPosition += (int)(20);
                mrementryvalue = (float)(colStartService);
                e.Graphics.DrawString(dc, addressHeadingFont, System.Drawing.Brushes.Black, (float)(colStartService), (float)(topPosition));



                mrementryvalue = (float)(colStartAmount);
                mrementryvalue += CModule.rjjw(txtFee.Text, amountWidth, addressHeadingFont, e.Graphics);
                // The fee is drawn 10 units left of its computed position, while the other figures
                // use their computed positions unchanged.
                e.Graphics.DrawString(txtFee.Text, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue-10), (float)(topPosition));




                // netTotal = fee - (discount + insurance + starred rows). For example, fee 1000,
                // discount 100, insurance 200 and starred 50 give 650. Insurance is subtracted
                // even in the "adb" layout, which has no insurance column.
                netTotal = float.Parse(txtFee.Text) - (float.Parse(txtDiscount.Text) + float.Parse(txtInsurance.Text) + mrementAdd);
                if (reportType.Equals("adib"))
                {
                    mrementryvalue = (float)(colStartDiscount);
                    mrementryvalue += CModule.rjjw(txtDiscount.Text, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(txtDiscount.Text, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    mrementryvalue = (float)(colStartInsurance);
                    mrementryvalue += CModule.rjjw(txtInsurance.Text, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(txtInsurance.Text, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));

                    // The balance cell shows netTotal formatted with fmtStr, in the last column of
                    // the chosen layout.
                    put1 = string.Format(fmtStr, netTotal);
                    mrementryvalue = (float)(colStartEnd);
                    mrementryvalue += CModule.rjjw(put1, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                }
                if (reportType.Equals("aib"))
                {
                    // In "aib" the insurance figure goes in the second slot (colStartDiscount),
                    // under the Insurance heading drawn there.
                    mrementryvalue = (float)(colStartDiscount);
                    mrementryvalue += CModule.rjjw(txtInsurance.Text, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(txtInsurance.Text, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    put1 = string.Format(fmtStr, netTotal);
                    mrementryvalue = (float)(colStartInsurance);
                    mrementryvalue += CModule.rjjw(put1, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                }
                if (reportType.Equals("adb"))
                {
                    mrementryvalue = (float)(colStartDiscount);
                    mrementryvalue += CModule.rjjw(txtDiscount.Text, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(txtDiscount.Text, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                    put1 = string.Format(fmtStr, netTotal);
                    mrementryvalue = (float)(colStartInsurance);
                    mrementryvalue += CModule.rjjw(put1, amountWidth, addressHeadingFont, e.Graphics);
                    e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));
                }

                topPosition += 30;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(leftPosSvcWin, topPosition), new System.Drawing.Point(leftPosSvcWin + paperWidthSvcWin, topPosition));

                // The net total line is centred in the larger caption font, with the currency from
                // DbModule.gCurrency and a trailing "/-".
                put1 = "NET TOTAL:" + DbModule.gCurrency + " " + String.Format(fmtStr, netTotal) + "/-";
                topPosition += (int)(20);
                SizeF mesureSize11 = e.Graphics.MeasureString(put1, receiptCaptionFont);
                e.Graphics.DrawString(put1, receiptCaptionFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize11.Width) / 2f), (float)(topPosition));

                topPosition += (int)(40);
                // The paid amount is compared with netTotal by exact float equality. Only an exact
                // match prints "Paid" alone; any difference adds a balance of netTotal - paid. For
                // example, net 650 and paid 600 give Balance 50, and paid 700 gives -50.
                if (!float.Parse(txtPaid.Text).Equals(netTotal))
                {
                    // A positive discount adds a Discount figure between Paid and Balance on the
                    // same centred line.
                    if (float.Parse(txtDiscount.Text) > 0)
                    {
                        balance = netTotal - float.Parse(txtPaid.Text);
                        put1 = "Paid:" + DbModule.gCurrency + " " + String.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-" + "   Discount:" + DbModule.gCurrency + " " + String.Format(fmtStr, float.Parse(txtDiscount.Text)) + "/-" + "  Balance:" + DbModule.gCurrency + " " + String.Format(fmtStr, balance) + "/-";
                    }
                    else
                    {
                        balance = netTotal - float.Parse(txtPaid.Text);
                        put1 = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-" + "     Balance:" + DbModule.gCurrency + " " + String.Format(fmtStr, balance) + "/-";
                    }
                }
                else
                {
                    put1 = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-";

                }

                SizeF mesureSize12 = e.Graphics.MeasureString(put1, addressBoldFont);
                e.Graphics.DrawString(put1, addressBoldFont, System.Drawing.Brushes.Black, (float)(leftPosSvcWin + (paperWidthSvcWin - mesureSize12.Width) / 2f), (float)(topPosition));
                put1 = "Authorised Signatory [with Status & Seal]";
                SizeF mesureSize13 = e.Graphics.MeasureString(put1, addressHeadingFont);
                topPosition += 40;
                // The signature caption is centred in the right half: x = left + w/2 + (w/2 -
                // measured)/2, where w/2 uses integer division. For example, left 20, w 700 and
                // text 250 give 20 + 350 + 50 = 420.
                e.Graphics.DrawString(put1, addressHeadingFont, System.Drawing.Brushes.Black, (float)((leftPosSvcWin+(paperWidthSvcWin / 2)) + ((paperWidthSvcWin / 2) - mesureSize13.Width) / 2f), (float)(topPosition));

                topPosition += 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(leftPosSvcWin, topPosition), new System.Drawing.Point(leftPosSvcWin + paperWidthSvcWin, topPosition));
                topPosition += 5;
                mrementryvalue = (float)leftPosSvcWin;
                // The footer uses CModule.systemDate for the date but the machine clock for the
                // time, so the two can come from different sources.
                e.Graphics.DrawString("E & OE  Clerk:" + clk + ",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), addressSmallFont, System.Drawing.Brushes.Black, (float)(mrementryvalue), (float)(topPosition));

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }
        #endregion

        #region Form_Print
        /// <summary>
        /// Prints nothing while the billing printer registry entry is still "-Select One-".
        /// Exceptions here are swallowed, so this handler gives no message of its own.
        /// </summary>
        private void btnPrintBillWin_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing prints while the billingPrinter registry value is still the placeholder
                // "-Select One-".
                string printSelect = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='billingPrinter'");
                if (!printSelect.Equals("-Select One-"))
                    if (sender == btnWinPrintBill && !chkServicesPrintContinously.Checked)
                    {
                        if (MessageBox.Show("Print Preview?", "Bill Ref#:" + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The preview dialog is pointed at winPrintBill before it is shown, so
                            // it renders the same pages that Print would send.
                            printPreviewBill.Document = winPrintBill;
                            printPreviewBill.ShowDialog();
                        }

                        else
                            winPrintBill.Print();

                    }
                    else
                    {
                        winPrintBill.Print();
                    }
            }
            catch (Exception)
            {
            }
        }
        #endregion Form_Print

        /// <summary>
        /// Switches tbImage back to its first tab.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            tbImage.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes through btnClose_Click with the same sender and arguments, so both buttons behave
        /// alike.
        /// </summary>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            btnClose_Click(sender,e);
        }

        /// <summary>
        /// The browse and submit buttons are usable only while lblSubService has text, so an empty
        /// label blocks choosing and submitting a file.
        /// </summary>
        private void lblSubService_TextChanged(object sender, System.EventArgs e)
        {
            if (lblSubService.Text.Equals(""))
            {
                btnBrowseFile.Enabled = false;
                btnImageSubmit.Enabled = false;
            }
            else
            {
                btnBrowseFile.Enabled = true;
                btnImageSubmit.Enabled = true;
            }

        }

        /// <summary>
        /// On every tick, g2's data source is replaced with the requests for today's system date
        /// and the type picked from the form Tag.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // A new adapter and dataset are created on each tick, and the previous table is
            // released when the data source is replaced.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            string type = "";
            try
            {
                // Tag checks run in order Radio, Minor, Others. A Tag matching none of them sends
                // an empty type to the procedure.
                if (this.Tag.ToString().Contains("Radio"))
                {
                    type = "RADIOLOGY";
                }
                else if (this.Tag.ToString().Contains("Minor"))
                {
                    type = "MINOR PROCEDURES";
                }
                else if (this.Tag.ToString().Contains("Others"))
                {
                    type = "OTHER TESTS";
                }

                cmdR.CommandText = "select_serviceRequest_details_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = type;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();

                da.SelectCommand = cmdR;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
            }
            catch (Exception p)
            {
                MessageBox.Show(p.Message.ToString());
            }
        }

        /// <summary>
        /// Counts service images stored against the negated login user id. If any exist, closing is
        /// cancelled only when the user answers No.
        /// </summary>
        private void CheckUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            int count = 0;

            try
            {
                cmdR.CommandText = "get_count_of_service_images_on_srId";
                cmdR.Parameters.Clear();
                // The key passed is the login user id times -1, for example user 7 is looked up as
                // -7, and it is sent as a SmallInt.
                cmdR.Parameters.Add("@pSrId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId * -1;

                count = int.Parse(cmdR.ExecuteScalar().ToString());
                if (count > 0)
                {
                    if (MessageBox.Show("Service Images/Film Attached, but Main Page not saved. Continue to Close?", "Main Page !", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else
                        e.Cancel = false;
                }

            }

            catch (Exception p)
            {
                // If the count query fails, the message is shown and e.Cancel is left untouched,
                // so the form still closes.
                MessageBox.Show(p.Message.ToString());
            }
        }

        /// <summary>
        /// Keeps the dates ordered as booking, then dtpDate, then collection, and only after
        /// formLoaded is set so that setup does not trigger it.
        /// </summary>
        private void dtpBookingDate_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                // The order of these checks matters: dtpDate is raised to the booking date first,
                // and the collection date is then compared with the updated dtpDate. For example,
                // booking the 10th, date the 8th and collection the 9th all end on the 10th.
                if ((dtpDate.Value - dtpBookingDate.Value).Days < 0)
                {
                    dtpDate.Value = dtpBookingDate.Value;
                }
                if ((dtpCollectionDate.Value - dtpDate.Value).Days < 0)
                {
                    dtpCollectionDate.Value = dtpDate.Value;
                }
            }
        }

        /// <summary>
        /// Opens the printer settings form modally. Any exception while creating or showing it is
        /// swallowed, so nothing is reported.
        /// </summary>
        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                PrinterSettingsServices frm = new PrinterSettingsServices();
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
