/*
 * Draws a one-page advance-booking slip when the print document raises PrintPage. The slip has a
 * centred header, the patient, token and doctor rows, a one-row fee table and a net total. Layout
 * values are read again on every page from two sources: application settings give the fonts,
 * margins and widths, and named entries are fetched through the shared cmdR command, whose text
 * and parameters are replaced for each lookup. Drawing moves a running vertical position, tp, down
 * the page, and any exception from parsing or a lookup ends the page early and shows its message.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Configuration;

namespace Welsaren
{
    public partial class AdvanceBookingBulk:Form
    {
        /// <summary>
        /// Handles one page of the print job, and never sets HasMorePages, so the slip is a single
        /// page. The printed text comes from txtFee, txtPatient, txtMrNo, txtAge, txtPhoneNo,
        /// txtTokenNo, the booking date and time pickers, and cmbDoctor.
        /// </summary>
        private void winPrintBill2_PrintPage(object sender, PrintPageEventArgs e)
        {
            // showMrNo, showprintPatientAddress, showPatientSexAge and referLines start as "0",
            // but each is overwritten inside the try block before it is tested.
            string fontNameLab="Verdana",patientCap=null,billNo, caption, companyName=null, secondLine=null, thirdLine=null, particulars, netCap=null, pageSettings, printClerk;
            string sorSettings=null,lpb,showMrNo="0",showprintPatientAddress="0", showPatientSexAge="0",referLines="0";
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;

            // lft is the left margin and tp is the running vertical position. Every row adds its
            // own step to tp, so reordering the drawing blocks moves every later row.
            int lft = 0, tp = 0;
            int serial, particularsWidth, amountWidth, amountX, headerWidth, amountWidth1;
            int discountX, insuranceX;
            int paperWidth;
            int tokenX, patientNameX, amountStartX = 0;

            // The fee text is parsed inside the try block below, so a value that is not a number
            // in the current culture is reported by the message box there.
            float amount = 0;

            System.Drawing.Color blackColor = Color.FromName("Black");
            SolidBrush blackBrush = new SolidBrush(blackColor);
            try
            {
                // This parse comes before any drawing, so a fee that fails to parse leaves the
                // page empty apart from the message.
                amount = float.Parse(txtFee.Text);
                #region GetPageSettings
                #region PageSettings
                fontNameLab = ConfigurationManager.AppSettings["winFontNameLab"];
                // Font sizes are whole point values from settings. The title, particulars,
                // patient, section caption and message fonts are offsets of 1 or 2 from the
                // company, content or caption size, so changing one setting moves several fonts
                // together. A missing or non-numeric size throws and ends in the catch.
                Font companyfont = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["winCompanyFontSizeLab"]), FontStyle.Bold, GraphicsUnit.Point);
                Font titlefont = new Font(fontNameLab, (Int32.Parse(ConfigurationManager.AppSettings["winCompanyFontSizeLab"]) - 2), FontStyle.Bold, GraphicsUnit.Point);
                Font footerfont = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["winContentFontSizeLab"]), GraphicsUnit.Point);
                Font contentfont = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["winContentFontSizeLab"]), FontStyle.Bold, GraphicsUnit.Point);
                Font particularsfont = new Font(fontNameLab, (Int32.Parse(ConfigurationManager.AppSettings["winContentFontSizeLab"]) + 1), FontStyle.Bold, GraphicsUnit.Point);
                Font patientfont = new Font(fontNameLab, (Int32.Parse(ConfigurationManager.AppSettings["winContentFontSizeLab"]) - 1), FontStyle.Bold, GraphicsUnit.Point);
                Font captionfont = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeLab"]), FontStyle.Bold, GraphicsUnit.Point);
                Font sectionCaptionFont = new Font(fontNameLab, (Int32.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeLab"]) + 2), FontStyle.Bold, GraphicsUnit.Point);
                Font mrFont = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeLab"]), FontStyle.Underline, GraphicsUnit.Point);
                Font messageFont=new Font(fontNameLab, (Int32.Parse(ConfigurationManager.AppSettings["winContentFontSizeLab"]) - 1));
                Font colHeader = new Font(fontNameLab, Int32.Parse(ConfigurationManager.AppSettings["colHeaderFontSize"]), FontStyle.Bold, GraphicsUnit.Point);

                // paperWidth is the span used both for centring text and for every full-width rule
                // drawn below.
                lft = Int32.Parse(ConfigurationManager.AppSettings["leftMarginLab"]);
                paperWidth = Int32.Parse(ConfigurationManager.AppSettings["paperWidthLab"]);
                amountWidth = Int32.Parse(ConfigurationManager.AppSettings["amountWidthLab"]);
                tp = Int32.Parse(ConfigurationManager.AppSettings["topMarginLab"]);

                string labDeptName = ConfigurationManager.AppSettings["labDeptName"];
                referLines = ConfigurationManager.AppSettings["linesInPatient2ReferenceLab"];
                // Appending ";Bill No" guarantees capSplits has at least two entries, so index 1
                // exists even when the setting has no ';'. With "Lab Bill", the title is "Lab
                // Bill" and billNo is "Bill No"; with "Lab Bill;Receipt", billNo is "Receipt".
                caption = ConfigurationManager.AppSettings["labBillCaption"] + ";Bill No";
                string[] capSplits = caption.Split(';');
                patientCap = capSplits[0];
                billNo = capSplits[1];

                string showCustomerLogo;
                showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // customerLogoPosition must hold at least four ';'-separated integers, which are
                // read later as the x, y, width and height of the logo box.
                string[] custLogoPositions = ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
                // The ";0" suffix pads the header setting; only the character at index 2 is tested
                // later. For example, "1;1" becomes "1;1;0", and its index 2 is "1", which turns
                // on the header block.
                pageSettings = ConfigurationManager.AppSettings["printHeader"] + ";0";
                string quo;

                string linesBetweenHeaderBody;
                // Only the second ';' field is used. A setting like "x;4" gives 4 lines, while a
                // setting without ';', such as "3", becomes "3;2" and falls back to the appended
                // 2.
                linesBetweenHeaderBody = ConfigurationManager.AppSettings["linesBetweenHeaderBody"] + ";2";
                string[] lhb = linesBetweenHeaderBody.Split(';');
                int linesBetweenHeaderAndBody;
                linesBetweenHeaderAndBody = Int32.Parse(lhb[1]);
                string linesBeforePatient;
                // The same padding rule applies here: the second field, or 2 when it is absent, is
                // the number of lines before the patient rows.
                linesBeforePatient = ConfigurationManager.AppSettings["linesBeforePatientLab"] + ";2";
                string[] lbp = linesBeforePatient.Split(';');
                linesBeforePatient = lbp[1];
                // showInBill is fixed at "a" here, which selects the single Amount column layout
                // below.
                string showInBill = "a";
                string showSelf;
                showSelf = ConfigurationManager.AppSettings["showSelfInLab"];
                if (showSelf.Equals("1"))
                    netCap = "NetAmount";
                
                #endregion

                // Each ExecuteScalar below sends a different name through the one @pFEntry
                // parameter, changing only its Value, and takes the first column of the first row
                // as text.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "showInsuranceInLab";
                string insurance = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showSexAgeInLab";
                string showSexAge = cmdR.ExecuteScalar().ToString();
                

                cmdR.Parameters[0].Value = "showDoctorInPrint";
                
                // The padding guarantees three fields, and the item column header is the third
                // one. A stored "1" becomes "1;Reference;Particulars", which gives "Particulars",
                // while a stored "1;Ref;Tests" gives "Tests".
                string[] showRef = (cmdR.ExecuteScalar().ToString() + ";Reference;Particulars").Split(';');
                string showReferBy = showRef[0];
                particulars = showRef[2];

                cmdR.Parameters[0].Value = "showDoctorInPrint";
                showReferBy = cmdR.ExecuteScalar().ToString();
                bool showDoctor = showReferBy.Equals("1");

                cmdR.Parameters[0].Value = "showLabReportPatientNo";
                showMrNo = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "serviceLabPatient";
                string srvLabPatient = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "detailedBillPrint";
                string detailedBillPrint = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "labPrintPaidBalance";
                lpb = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "labNetTotalCap";
                netCap = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "seperateRateInBillPrint";
                string seperateRateInBillPrint = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "labSettings";
                sorSettings = cmdR.ExecuteScalar().ToString();
                // serviceLabPatient must contain a ';'. Its first field labels the patient row and
                // its second labels the patient number; without a ';', index 1 throws and the slip
                // stops.
                string[] patientCaps = srvLabPatient.Split(';');
                string patientLabel = patientCaps[0];
                string mrLabel = patientCaps[1];
                // The appended defaults fill trailing positions when the stored labSettings has
                // fewer fields, so reads up to index 9 find a value. For example, a stored "1"
                // puts "160" at index 3, so the address row stays off. The indexes held in tih,
                // pih, cdh, drh, crh and fsh choose the x positions and the mobile-number switch.
                string[] sorDetails = (sorSettings + ";50;150;160;400;500;510;0;0").Split(';');
                showprintPatientAddress = sorDetails[3];
                int digitsAfterDecimal = Int32.Parse(sorDetails[9]);
                int pnX = Int32.Parse(sorDetails[tih]);
                int AgeX = Int32.Parse(sorDetails[pih]);
                int tokenCapX = Int32.Parse(sorDetails[cdh]);
                int tokenColonX = Int32.Parse(sorDetails[drh]);
                int tokenX1 = Int32.Parse(sorDetails[crh]);
                showPatientSexAge = sorDetails[fsh];

                // The clerk name comes from the users row matching the logged-in user id and is
                // printed in the footer.
                printClerk = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                #endregion

                tokenX = pnX;
                patientNameX = AgeX;


                #region displayPageSettings
                // The first row sits 30 units below the configured top margin.
                tp = tp + 30;
                if (pageSettings.Substring(2, 1).Equals("1"))
                {
                    // When the form's Tag mentions Internal or External, the three header lines
                    // come from captionsSub entries of the LABORATORY caption; otherwise they come
                    // from DbModule's shared values.
                    if (this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                    {
                        int opId = Int32.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='LABORATORY'"));
                        companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + opId);
                        secondLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + opId);
                        thirdLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + opId);
                    }
                    else
                    {
                        companyName = DbModule.companyName;
                        secondLine = DbModule.secondLine;
                        thirdLine = DbModule.thirdLine;
                    }
                }

                if (pageSettings.Substring(2, 1).Equals("1"))
                {
                    // Each header line is centred with x = lft + (paperWidth - textWidth) / 2.
                    // With lft 20, paperWidth 700 and a 300-wide name, the line starts at 220.
                    // Header lines are 30 units apart.
                    SizeF cnts = e.Graphics.MeasureString(companyName, companyfont);
                    e.Graphics.DrawString(companyName, companyfont, Brushes.Black, lft + (paperWidth - cnts.Width) / 2, tp);
                    tp = tp + 30;
                    cnts = e.Graphics.MeasureString(secondLine, contentfont);
                    e.Graphics.DrawString(secondLine, contentfont, Brushes.Black, lft + (paperWidth - cnts.Width) / 2, tp);
                    tp = tp + 30;
                    cnts = e.Graphics.MeasureString(thirdLine, footerfont);
                    e.Graphics.DrawString(thirdLine, footerfont, Brushes.Black, lft + (paperWidth - cnts.Width) / 2, tp);
                }
                // Each configured line counts as 10 units, so the default of 2 adds 20.
                tp = tp + (linesBetweenHeaderAndBody * 10);

                // The caption drawn here is the part of labBillCaption before the first ';',
                // centred in the underlined caption font.
                SizeF caps = e.Graphics.MeasureString(patientCap, mrFont);
                e.Graphics.DrawString(patientCap, mrFont, Brushes.Black, lft + (paperWidth - caps.Width) / 2, tp);

                tp = tp + ((Int32.Parse(linesBeforePatient)) * 10);

                if (showCustomerLogo.Equals("1"))
                {
                    // The logo box comes from customerLogoPosition in absolute page coordinates,
                    // independent of tp and lft. Disposing the image after drawing releases the
                    // file that FromFile holds open.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                    System.Drawing.Rectangle rec = new Rectangle(Int32.Parse(custLogoPositions[0]), Int32.Parse(custLogoPositions[1]), Int32.Parse(custLogoPositions[2]), Int32.Parse(custLogoPositions[3]));
                    e.Graphics.DrawImage(image, rec);
                    image.Dispose();
                }

                quo = txtPatient.Text;
                ///Patient

                e.Graphics.DrawString(patientLabel, contentfont, Brushes.Black, lft, tp);
                e.Graphics.DrawString(":", contentfont, Brushes.Black, patientNameX, tp);
                // Only the text before the first '[' in the patient box is printed, so "ABC [M
                // 40]" prints "ABC ".
                e.Graphics.DrawString(quo.Split('[')[0], contentfont, Brushes.Black, AgeX, tp);

                // When showLabReportPatientNo is "1", the patient number goes on the same row, in
                // the right-hand columns at tokenCapX, tokenColonX and tokenX1.
                if (showMrNo.Equals("1"))
                {
                    e.Graphics.DrawString(mrLabel, contentfont, Brushes.Black, tokenCapX, tp);
                    e.Graphics.DrawString(":", contentfont, Brushes.Black, tokenColonX, tp);
                    e.Graphics.DrawString(txtMrNo.Text, contentfont, Brushes.Black, tokenX1, tp);
                }

                if (showprintPatientAddress.Equals("1"))
                {
                    // This lookup replaces cmdR's command text and parameters, so any later use of
                    // cmdR must set them again. The reader is closed before drawing continues,
                    // which frees the command for further calls.
                    cmdR.CommandText = "select_patientDetails_on_patientNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar,25).Value = txtMrNo.Text.Trim();

                    SqlDataReader rdr;
                    rdr = cmdR.ExecuteReader();
                    // "NA" stays when no patient row is found. A null adress with a place present
                    // gives "NA, place", and when both are present the result is "adress, place".
                    quo = "NA";
                    if (rdr.Read())
                    {
                        if (rdr["adress"] != DBNull.Value)
                        {
                            quo = rdr["adress"].ToString();
                        }
                        if(rdr["place"]!=DBNull.Value)
                        {
                            quo=quo+", "+rdr["place"].ToString(); 
                        }
                    } rdr.Close();

                    tp = tp + 20;
                    e.Graphics.DrawString("Adress", contentfont, Brushes.Black, lft, tp);
                    e.Graphics.DrawString(":", contentfont, Brushes.Black, patientNameX, tp);
                    // Lowering first matters because ToTitleCase leaves all-capital words
                    // unchanged; "MAIN ROAD" only becomes "Main Road" after ToLower. The extra 5
                    // units below give the address row a little more space.
                    e.Graphics.DrawString(textInfo.ToTitleCase(textInfo.ToLower(quo)), contentfont, Brushes.Black, AgeX, tp);
                    tp = tp + 5;
                }

                tp = tp + 20;
                // A showSexAge of "0" hides the row, "1" prints gender first, and any other value
                // prints age first.
                if (!(showSexAge.Equals("0")))
                {
                    quo = (showSexAge.Equals("1")) ? "Gender & Age" : "Age & Gender";
                    e.Graphics.DrawString(quo, contentfont, Brushes.Black, lft, tp);
                    e.Graphics.DrawString(":", contentfont, Brushes.Black, patientNameX, tp);
                    // txtAge is read as "gender,age". For example, "M,34" gives "Male,  34Years"
                    // or "34Years,  Male". Any first field other than "M" prints Female, and text
                    // without a comma throws at args[1] and stops the page.
                    string[] args = txtAge.Text.Split(',');
                    if (showSexAge.Equals("1"))
                    {
                        quo = ((args[0].Equals("M")) ? "Male" : "Female") + ",  " + args[1] + "Years";
                    }
                    else
                    {
                        quo = args[1] + "Years,  " + ((args[0].Equals("M")) ? "Male" : "Female");
                    }
                    e.Graphics.DrawString(quo, contentfont, Brushes.Black, AgeX, tp);
                }

                // The mobile number shares the gender and age row on the right side when the
                // labSettings field chosen by fsh is "1".
                if (showPatientSexAge.Equals("1"))
                {
                    e.Graphics.DrawString("Mobile No", contentfont, Brushes.Black, tokenCapX, tp);
                    e.Graphics.DrawString(":", contentfont, Brushes.Black, tokenColonX, tp);
                    e.Graphics.DrawString(txtPhoneNo.Text, contentfont, Brushes.Black, tokenX1, tp);
                }
                // referLines counts 10-unit lines before the token row.
                tp = tp + ((Int32.Parse(referLines)) * 10);

                e.Graphics.DrawString("Token No", contentfont, Brushes.Black, lft, tp);
                e.Graphics.DrawString(":", contentfont, Brushes.Black, patientNameX, tp);
                // The token row joins the token number with the booking date and time as the
                // pickers currently display them.
                e.Graphics.DrawString(txtTokenNo.Text+"  Date "+dtpBookingDate.Text+" "+dtpBookingTime.Text, contentfont, Brushes.Black, AgeX, tp);
                
                tp = tp + 20;

                e.Graphics.DrawString("Doctor:", contentfont, Brushes.Black, lft, tp);
                e.Graphics.DrawString(":", contentfont, Brushes.Black, patientNameX, tp);
                e.Graphics.DrawString(textInfo.ToTitleCase(textInfo.ToLower(cmbDoctor.Text)), contentfont, Brushes.Black, AgeX, tp);

                #region displayBillColumns
                // For layout "a", the amount column starts amountWidth + 30 units before the paper
                // width.
                if (showInBill.Equals("a"))
                    amountStartX = paperWidth - (amountWidth + 30);
                else if (showInBill.Equals("adb") || showInBill.Equals("aib"))
                    amountStartX = paperWidth - ((3 * amountWidth) + 30);
                else if (showInBill.Equals("adib"))
                    amountStartX = paperWidth - ((4 * amountWidth) + 30);

                // Columns chain from left to right: the serial number at lft, particulars 30 units
                // in, then amounts at particularsWidth + amountStartX. With lft 20, paperWidth 700
                // and amountWidth 100, amountStartX is 570, so the amount column runs from 620 to
                // 720. That end equals lft + paperWidth, where the rules end.
                serial = lft;
                particularsWidth = serial + 30;
                amountWidth1 = particularsWidth + amountStartX;
                amountX = amountWidth1 + amountWidth;
                discountX = amountX + amountWidth;
                insuranceX = discountX + amountWidth;
                tp = tp + 20;
                e.Graphics.DrawLine(Pens.Black, new Point(lft, tp), new Point(lft + paperWidth, tp));
                tp = tp + 10;

                e.Graphics.DrawString("S#", colHeader, Brushes.Black, serial, tp);


                e.Graphics.DrawString(particulars, colHeader, Brushes.Black, particularsWidth, tp);
                headerWidth = amountWidth1;

                e.Graphics.DrawString(" Amount", colHeader, Brushes.Black, headerWidth, tp);

                if (showInBill.Equals("adb"))
                {
                    // Discount
                    headerWidth = amountX;
                    headerWidth += (int)CModule.rjjw(" Discount", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Discount", colHeader, Brushes.Black, headerWidth, tp);

                    // Balance
                    headerWidth = discountX;
                    headerWidth += (int)CModule.rjjw(" Balance", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeader, Brushes.Black, headerWidth, tp);
                }
                else if (showInBill.Equals("adib"))
                {
                    // Discount
                    headerWidth = amountX;
                    headerWidth += (int)CModule.rjjw(" Discount", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Discount", colHeader, Brushes.Black, headerWidth, tp);

                    // Insurance
                    headerWidth = discountX;
                    headerWidth += (int)CModule.rjjw(" Insurance", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Insurance", colHeader, Brushes.Black, headerWidth, tp);

                    // Balance
                    headerWidth = insuranceX;
                    headerWidth += (int)CModule.rjjw(" Balance", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeader, Brushes.Black, headerWidth, tp);
                }
                else if (showInBill.Equals("aib"))
                {
                    // Insurance
                    headerWidth = amountX;
                    headerWidth += (int)CModule.rjjw(" Insurance", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Insurance", colHeader, Brushes.Black, headerWidth, tp);

                    // Balance
                    headerWidth = discountX;
                    headerWidth += (int)CModule.rjjw(" Balance", amountWidth, colHeader, e.Graphics);
                    e.Graphics.DrawString(" Balance", colHeader, Brushes.Black, headerWidth, tp);
                }

                // The column headers sit between two full-width rules 30 units apart.
                tp = tp + 20;
                e.Graphics.DrawLine(Pens.Black, new Point(lft, tp), new Point(lft + paperWidth, tp));
                #endregion

                string result;
                int items = 0;

                tp = tp - fsh;

                // The fee row is drawn only for a positive fee. A zero or negative fee leaves the
                // table with no rows, while the total line below still prints the parsed amount.
                if (float.Parse(txtFee.Text) > 0)
                {
                    tp = tp + 20;

                    serial = lft;
                    e.Graphics.DrawString((++items).ToString(), footerfont, Brushes.Black, serial, tp);

                    particularsWidth = serial + 30;
                    e.Graphics.DrawString("Consulting Charges", footerfont, Brushes.Black, particularsWidth, tp);

                    // Amount
                    headerWidth = amountWidth1;
                    // The offset returned by CModule.rjjw is added to the column start to place
                    // the fee inside the amountWidth-wide column. The text printed is txtFee.Text
                    // as typed, not the parsed value.
                    headerWidth += (int)CModule.rjjw(txtFee.Text, amountWidth, footerfont, e.Graphics);
                    e.Graphics.DrawString(txtFee.Text, footerfont, Brushes.Black, headerWidth, tp);
                }


                // Draw Line
                tp = tp + 20;
                e.Graphics.DrawLine(Pens.Black, new Point(lft, tp), new Point(lft + paperWidth, tp));

                #region grandTotalDisplay
                // The total line is netCap, a colon, the currency, the parsed fee formatted by
                // fmtStr, and then "/-". Here netCap holds the labNetTotalCap value, so with "Net
                // Amount", "Rs" and a format giving 250.00, the line reads "Net Amount:Rs
                // 250.00/-".
                result = netCap + ":" + DbModule.gCurrency + " " + String.Format(fmtStr, amount) + "/-";

                tp = tp + 20;

                SizeF ccc = e.Graphics.MeasureString(result, captionfont);
                e.Graphics.DrawString(result, captionfont, Brushes.Black, lft + (paperWidth - ccc.Width) / 2, tp);
                result = "Authorised Signatory [with Status & Seal]";

                ccc = e.Graphics.MeasureString(result, footerfont);

                tp = tp + 30;
                // The signature line is centred in the right half of the paper and then moved 40
                // units further right. With lft 20, paperWidth 700 and text 250 wide, x = 20 + 350
                // + 50 + 40 = 460.
                e.Graphics.DrawString(result,footerfont, Brushes.Black,lft  + paperWidth/2  +
                    ((paperWidth/2)-ccc.Width)/2 +40, tp);

                tp = tp + 20;
                e.Graphics.DrawLine(Pens.Black, new Point(lft, tp), new Point((lft + paperWidth), tp));
                tp = tp + 5;
                serial = lft;
                // The footer names the clerk and combines the date from CModule.systemDate with
                // the current clock time, so the date and time can come from different sources.
                e.Graphics.DrawString("E & OE  Clerk:" + printClerk + ",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), messageFont, Brushes.Black, serial, tp);

                #endregion

                #endregion
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

        }
    }
}
