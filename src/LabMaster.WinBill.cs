/*
 * Builds and prints a one-page laboratory bill, shows a usage guide, and loads the day's lab
 * bookings into a grid, all as event handlers of the LabMaster form. A click on the print button
 * checks the stored billing printer setting, then either previews or prints winPrintBill. Either
 * action raises winPrintBill_PrintPage, which reads layout numbers from the application settings
 * and display switches through the shared cmdR command. It then reads the patient, amount and test
 * values from the form's controls and grid g1, and draws the page from top to bottom, moving one
 * vertical cursor as it goes. A separate button runs a stored procedure for the booking date,
 * fills grid g2 with the result and puts the form into edit mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class LabMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows a fixed, multi-line usage guide for the lab entry screen in a message box titled
        /// "Help?". Nothing on the form is read or changed.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The text covers searching by patient number and entering results per group or by
            // code. It also covers editing and removing by Bill/Ref number, handling external
            // patients, bill printing with and without preview, and report print settings.
            // Embedded \n breaks give one step per line in the box.
            string sMsg = "1(i)   Start with PatientNo\n       Type PatientNo: Click Search\n\n(ii)   Select Group Name(BLOOD PROFILE/LIVER FUNCTION TEST  ETC...) \n       Type Test Result Against  Each Test Name OR Type Code\n       [Ex:Type H and Press Enter key]  then Type Result\n\n(iii)  Finally Click (OK)\n [To make a Single Test:  Click on S# to Enter Code,Name of Test,Value,Unit etc.]\n\n2(i)   To Edit => Type Bill/RefNo and Click Search\n\n(ii)   Make necessary changes and finally Click Edit.\n\n3(i)   To Delete => Type Bill/RefNo and Click Search\n\n(ii)   Then Click Remove.\n\n4.    To Manage External Patients who comes to the Lab for Testing =>\n\n   (i) Click [New Patient], type full Details and Click [OK]\n       OR Type in Name & Age directly here and proceed.\n\n5.    To get a Printout of Payment/Token =>\n\n   (i) When OK is Clicked,Bill is generated automatically,if Print is Ticked\n              (Here, no Preview is available)\n\n   (ii) When Print Button is Clicked (Enabled only when Ref# is typed and Searched),\n              Preview is available (If Print is not Ticked).\n\n6.    To get a Printout of Report =>\n\n   (i) Type Ref# and Click Search, then Click Print Report\n\n[Print Report]? 1. Better to Put Tick against [Show Sex/Age] \n2. To hide Laboratary Dept, set NA [similarly Report Caption works]\n3. If Logo overlap with Data, increase [Lines beween Header & Body]\n 4. From Reccommended Value, reduce only 1, otherwise Data Lines will overlap";

            MessageBox.Show(sMsg, "Help?");
        }
        /// <summary>
        /// Starts bill printing. Calling Print, or showing the preview, on winPrintBill is what
        /// raises winPrintBill_PrintPage, which draws the page.
        /// </summary>
        private void btnPrintBillWin_Click(object sender, System.EventArgs e)
        {
            // Any exception from the settings lookup, the preview or the print ends this handler
            // without showing a message.
            try
            {
                // The billing printer setting comes from registryTable. While it still holds the
                // placeholder "-Select One-", the handler returns without printing or previewing
                // anything.
                string printerName = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='billingPrinter'");
                if (!printerName.Equals("-Select One-"))
                {
                    // A preview is offered only for a click on btnWinPrintBill with continuous
                    // printing unticked. Any other sender, or the box ticked, goes straight to
                    // Print.
                    if (sender == btnWinPrintBill && !chkLabPrintContinously.Checked)
                    {
                        DialogResult dlg = MessageBox.Show("Print Preview?", "Bill Ref#:" + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlg == DialogResult.Yes)
                        {
                            // The preview dialog needs the document assigned before ShowDialog.
                            // Showing it runs the same PrintPage handler that a real print does.
                            printPreviewBill.Document = winPrintBill;
                            printPreviewBill.ShowDialog();
                        }
                        else
                        {
                            winPrintBill.Print();
                        }
                    }
                    else
                    {
                        winPrintBill.Print();
                    }

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Everything is drawn on one page, since HasMorePages is never set. Any exception stops
        /// drawing at that point, and its message is shown.
        /// </summary>
        private void winPrintBill_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string archiveFont = "Verdana";
            string sMsg = "";
            string patientC = "";
            string patientNoCap = "";
            string xDisplay = "";
            string patientD = "";
            string xSex = "0";
            string billCap = "";
            string recCaption = "";
            string prnHeader = "";
            string gCompany = "";
            string gCompanyAddress1 = "";
            string gCompanyAddress2 = "";
            string entryCap = "";
            string prnInsurance = "0";
            string prnMobileNo = "0";
            string customerLogo = "0";
            string prnLines = "0";
            string prnLines2 = "0";
            string prnLab2 = "0";
            string detailedTest = "0";
            string printLabSest = "";
            string sAmt = "";
            string st = "";
            string amount = "";
            bool showSelf = false;
            bool showDoctorNameInPrint = false;

            // A fixed en-US TextInfo is used later to title-case the doctor's name, so its casing
            // does not depend on the machine's culture.
            System.Globalization.TextInfo tFmt = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            int xS1 = 0;
            int yPrn = 0;
            int yPrnM = 0;
            int xD1 = 0;
            int xD2 = 0;
            int xSM1 = 0;
            int xSM2 = 0;
            int xSM3 = 0;
            int paperWidth = 0;
            int xDiscount = 0;
            int yLinesB4RecCap = 0;
            int IDWidth = 0;
            int prnSNo;
            int prnTest;
            int prnAmount;
            int prnDiscount;
            int prnIns;
            int prnBal;
            int rjj = 0;
            int k;
            int xTemp;
            float tmpVal = 0;
            float gValue = 0;
            float gValBalance = 0;
            System.Drawing.SizeF sz;
            DataGridViewRow row;
            string exData;
            bool prnWithoutZero;
            string prnGroup;
            string printSingleAmount;
            string prnDoctor;
            try
            {
                #region GET ENTRYVALUE

                // The logo rectangle is stored in customerLogoPosition as four semicolon-separated
                // integers: x, y, width and height. It is split here but used only if the logo is
                // enabled. A missing key leaves cPath null, and Split then throws before anything
                // is drawn.
                string cPath = System.Configuration.ConfigurationManager.AppSettings["customerLogoPosition"];
                string[] dr = cPath.Split(';');
                archiveFont = System.Configuration.ConfigurationManager.AppSettings["winFontNameLab"];
                // Every font uses the configured family. Sizes are parsed as whole points from the
                // app settings, so a non-integer value throws. f5, one point smaller than the
                // content size, is used only for the clerk line at the bottom.
                Font f1 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winCompanyFontSizeLab"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                Font f2 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winContentFontSizeLab"]), GraphicsUnit.Point);
                Font fb2 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winContentFontSizeLab"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                Font f3 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winCaptionFontSizeLab"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                Font f4 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winCaptionFontSizeLab"]), System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
                Font f5 = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["winContentFontSizeLab"]) - 1, System.Drawing.GraphicsUnit.Point);
                Font tngalHdr = new Font(archiveFont, System.Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["colHeaderFontSize"]), System.Drawing.FontStyle.Bold, GraphicsUnit.Point);

                // ********* Position ************ //

                xS1 = int.Parse(System.Configuration.ConfigurationManager.AppSettings["leftMarginLab"]);
                // With leftMarginLab above, these set the page geometry. xS1 is the left edge,
                // paperWidth is the drawing width, xDiscount is the width of every money column,
                // and yPrn is the top margin.
                paperWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["paperWidthLab"]);
                xDiscount = int.Parse(System.Configuration.ConfigurationManager.AppSettings["amountWidthLab"]);
                yPrn = int.Parse(System.Configuration.ConfigurationManager.AppSettings["topMarginLab"]);

                prnLines2 = System.Configuration.ConfigurationManager.AppSettings["linesInPatient2ReferenceLab"];
                // Appending ";Bill No" guarantees two parts after the split. A stored "LAB BILL"
                // gives the header "LAB BILL" and the entry caption "Bill No". A stored "LAB
                // BILL;Ref#" keeps "Ref#" as the caption and the appended part is ignored.
                billCap = System.Configuration.ConfigurationManager.AppSettings["labBillCaption"] + ";Bill No";
                string[] stemp = billCap.Split(';');
                prnHeader = stemp[0];
                entryCap = stemp[1];
                customerLogo = System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"];
                // Only the character at index 2 is tested later. A stored "1;1" becomes "1;1;0"
                // and turns the company block on. An empty setting gives ";0", which is too short
                // for Substring(2,1), so the page stops there.
                recCaption = System.Configuration.ConfigurationManager.AppSettings["printHeader"] + ";0";
                // Only the second field is used. A stored "3;5" gives a gap of 5 steps of 10
                // units. A value with no semicolon, such as "3", falls back to the appended 2.
                sMsg = System.Configuration.ConfigurationManager.AppSettings["linesBetweenHeaderBody"] + ";2";
                string[] linesB4Caption = sMsg.Split(';');
                yLinesB4RecCap = int.Parse(linesB4Caption[1]);
                // Uses the same padding pattern for the gap before the patient block: the stored
                // second field wins, otherwise the gap is 2.
                sMsg = System.Configuration.ConfigurationManager.AppSettings["linesBeforePatientLab"] + ";2";
                string[] linesB4Patient = sMsg.Split(';');
                prnLines = linesB4Patient[1];
                sMsg = System.Configuration.ConfigurationManager.AppSettings["showSelfInLab"];
                // showSelf decides later whether a doctor entry containing "SELF" is printed or
                // blanked.
                showSelf = sMsg.Equals("1");

                // ********* Position ************ //

                //***** Retrieve Caption ******//

                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "showInsuranceInLab";
                prnInsurance = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showSexAgeInLab";
                xSex = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showDoctorInPrint";
                // The padding supplies two captions. A stored "1" becomes
                // "1;Reference;Particulars", giving "Reference" for the doctor row and
                // "Particulars" for the test column header. A stored value with its own second and
                // third fields overrides both.
                sMsg = cmdR.ExecuteScalar().ToString() + ";Reference;Particulars";
                string[] fStr = sMsg.Split(';');
                prnDoctor = fStr[1];
                prnGroup = fStr[2];
                cmdR.Parameters[0].Value = "showDoctorInPrint";
                // Here the whole stored value must be exactly "1". A value that also carries
                // captions, such as "1;Doctor;Tests", leaves this flag false.
                showDoctorNameInPrint = cmdR.ExecuteScalar().ToString().Equals("1");
                cmdR.Parameters[0].Value = "showLabReportPatientNo";
                prnLab2 = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "serviceLabPatient";
                // sMsg keeps this value untouched through the next lookups so it can be split
                // further down. Its first part labels the patient name and its second labels the
                // patient number. Without a semicolon, index 1 does not exist and the page stops.
                sMsg = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "detailedBillPrint";
                detailedTest = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "labPrintPaidBalance";
                printLabSest = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "labNetTotalCap";
                sAmt = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "seperateRateInBillPrint";
                printSingleAmount = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "labSettings";
                // labSettings is padded with eight defaults and read at indexes 9 to 15. With
                // exactly nine stored fields, the defaults land there: xD1 150, xD2 160, xSM1 400,
                // xSM2 500, xSM3 510 and prnMobileNo "0". With more stored fields, the stored
                // values are used instead. With fewer than eight, index 15 is past the end and the
                // page stops.
                st = cmdR.ExecuteScalar().ToString() + ";50;150;160;400;500;510;0;0";
                string[] prnStr = sMsg.Split(';');
                patientC = prnStr[0];
                patientNoCap = prnStr[1];
                string[] dStr = st.Split(';');
                int.Parse(dStr[9]);
                xD1 = int.Parse(dStr[10]);
                xD2 = int.Parse(dStr[11]);
                xSM1 = int.Parse(dStr[12]);
                xSM2 = int.Parse(dStr[13]);
                xSM3 = int.Parse(dStr[14]);
                prnMobileNo = dStr[15];
                // The clerk name printed in the footer is the usar field of the logged-in user's
                // row.
                patientD = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                //***** Retrieve Caption ******//

                #endregion

                #region COMPANYINFO

                yPrnM = yPrn + 30;
                // yPrnM is the running vertical cursor; it starts 30 below the top margin and
                // every printed row moves it down. The company block appears only when the third
                // character of printHeader is "1". A form Tag containing "Internal" or "External"
                // takes the name and two address lines stored under the LABORATORY caption. Any
                // other Tag uses the global company details in DbModule.
                if (recCaption.Substring(2, 1).Equals("1"))
                {
                    if (this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                    {
                        int vCaptionId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='LABORATORY'"));
                        gCompany = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + vCaptionId);
                        gCompanyAddress1 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + vCaptionId);
                        gCompanyAddress2 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + vCaptionId);
                    }
                    else
                    {
                        gCompany = DbModule.companyName;
                        gCompanyAddress1 = DbModule.secondLine;
                        gCompanyAddress2 = DbModule.thirdLine;
                    }
                }

                if (recCaption.Substring(2, 1).Equals("1"))
                {
                    sz = e.Graphics.MeasureString(gCompany, f1);
                    // Each centred line is placed at xS1 + (paperWidth - text width) / 2. For
                    // example, a 300-wide name on a 700-wide page starts at xS1 + 200.
                    e.Graphics.DrawString(gCompany, f1, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                    yPrnM = yPrnM + 30;
                    sz = e.Graphics.MeasureString(gCompanyAddress1, fb2);
                    e.Graphics.DrawString(gCompanyAddress1, fb2, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                    yPrnM = yPrnM + 30;
                    sz = e.Graphics.MeasureString(gCompanyAddress2, f2);
                    e.Graphics.DrawString(gCompanyAddress2, f2, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                }
                // When the company block is off, the cursor is still at top margin + 30, and the
                // gap and bill header follow directly.
                yPrnM = yPrnM + yLinesB4RecCap * 10;
                sz = e.Graphics.MeasureString(prnHeader, f4);
                e.Graphics.DrawString(prnHeader, f4, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                yPrnM = yPrnM + System.Int32.Parse(prnLines) * 10;

                //***** CUSTOMER LOGO ***//
                if (customerLogo.Equals("1"))
                {
                    // The logo goes to the absolute rectangle from customerLogoPosition, not at
                    // the cursor. It can therefore overlap text unless the gap settings leave room
                    // for it. The file is loaded from the Images folder under the start-up path
                    // and disposed right after drawing; a missing file throws.
                    Image img = Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                    Rectangle rectan = new Rectangle(System.Int32.Parse(dr[0]), System.Int32.Parse(dr[1]), System.Int32.Parse(dr[2]), System.Int32.Parse(dr[3]));
                    e.Graphics.DrawImage(img, rectan);
                    img.Dispose();
                }
                //***** CUSTOMER LOGO ***//

                e.Graphics.DrawString(patientC, fb2, System.Drawing.Brushes.Black, xS1, yPrnM);
                // Each label row uses three x positions. On the left these are caption at xS1,
                // colon at xD1 and value at xD2; on the right they are xSM1, xSM2 and xSM3.
                e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xD1, yPrnM);
                e.Graphics.DrawString(txtPatient.Text, fb2, System.Drawing.Brushes.Black, xD2, yPrnM);
                // The patient number is printed on the right of the name row only when
                // showLabReportPatientNo is "1".
                if (prnLab2.Equals("1"))
                {
                    e.Graphics.DrawString(patientNoCap, fb2, System.Drawing.Brushes.Black, xSM1, yPrnM);
                    e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xSM2, yPrnM);
                    e.Graphics.DrawString(txtPatientNo.Text, fb2, System.Drawing.Brushes.Black, xSM3, yPrnM);
                }
                yPrnM = yPrnM + 20;
                // A showSexAgeInLab value of "0" hides this row. "1" prints gender first, and any
                // other value prints age first. A sex of "M" prints Male; any other value,
                // including empty, prints Female. For example, with "1", M and an age of "25 Ys",
                // the row reads "Male,  25 Years".
                if (!xSex.Equals("0"))
                {
                    if (xSex.Equals("1"))
                        xDisplay = "Gender & Age";
                    else
                        xDisplay = "Age & Gender";
                    e.Graphics.DrawString(xDisplay, fb2, System.Drawing.Brushes.Black, xS1, yPrnM);
                    e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xD1, yPrnM);
                    if (xSex.Equals("1"))
                    {
                        xDisplay = (txtSex.Text.Equals("M") ? "Male" : "Female") + ",  " + txtAge.Text.Replace("Ys", "Years");
                    }
                    else
                    {
                        xDisplay = txtAge.Text.Replace("Ys", "Years") + ",  " + (txtSex.Text.Equals("M") ? "Male" : "Female");
                    }
                    // The Ms-to-Months replacement runs on the combined text after Ys has been
                    // replaced, so an age of "3 Ms" prints as "3 Months".
                    e.Graphics.DrawString(xDisplay.Replace("Ms", "Months"), fb2, System.Drawing.Brushes.Black, xD2, yPrnM);
                }
                // The mobile number shares the gender and age row on the right side. It is
                // switched on by the value at index 15 of labSettings.
                if (prnMobileNo.Equals("1"))
                {
                    e.Graphics.DrawString("Mobile No", fb2, System.Drawing.Brushes.Black, xSM1, yPrnM);
                    e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xSM2, yPrnM);
                    e.Graphics.DrawString(txtMobile.Text, fb2, System.Drawing.Brushes.Black, xSM3, yPrnM);
                }
                // The gap before the bill number row is linesInPatient2ReferenceLab times 10. The
                // whole setting is parsed, so it must be a plain integer.
                yPrnM = yPrnM + System.Int32.Parse(prnLines2) * 10;
                e.Graphics.DrawString(entryCap, fb2, System.Drawing.Brushes.Black, xS1, yPrnM);
                e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xD1, yPrnM);
                e.Graphics.DrawString(txtEntryNo.Text, fb2, System.Drawing.Brushes.Black, xD2, yPrnM);

                // Sample date and time print beside the bill number only when printLabSampleTime
                // is "1".
                if (printLabSampleTime.Equals("1"))
                {
                    e.Graphics.DrawString("Sample Date", fb2, System.Drawing.Brushes.Black, xSM1, yPrnM);
                    sMsg = dtpSampleDate.Text + ", Time:" + dtpSampleTime.Text;
                    e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xSM2, yPrnM);
                    e.Graphics.DrawString(sMsg, fb2, System.Drawing.Brushes.Black, xSM3, yPrnM);
                }
                // The placeholder is matched after upper-casing and printed as blank. With
                // showSelf off, any name containing the upper-case text "SELF" is blanked too.
                // That check is case-sensitive.
                string prnDr = cmbDoctor.Text.ToUpper().Equals("-SELECT ONE-") ? "" : cmbDoctor.Text;
                sMsg = showSelf ? prnDr : prnDr.Contains("SELF") ? "" : prnDr;
                yPrnM = yPrnM + 20;
                e.Graphics.DrawString(prnDoctor, fb2, System.Drawing.Brushes.Black, xS1, yPrnM);
                e.Graphics.DrawString(":", fb2, System.Drawing.Brushes.Black, xD1, yPrnM);
                // Lower-casing first is needed because ToTitleCase leaves all-capital words
                // unchanged. With it, "CITY LAB" prints as "City Lab".
                e.Graphics.DrawString(tFmt.ToTitleCase(tFmt.ToLower(sMsg)), fb2, System.Drawing.Brushes.Black, xD2, yPrnM);
                yPrnM = yPrnM + 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.Point(xS1, yPrnM), new System.Drawing.Point(xS1 + paperWidth, yPrnM));

                #endregion

                #region COLUMNS

                // sMsg becomes the description for the single summary row. It is the selected
                // group name, or, with no group selected, the first grid row's test name plus "
                // Etc" when the second row also has a name. A grid with fewer than two rows throws
                // here.
                sMsg = cmbTestGroup.Text;
                if (cmbTestGroup.Text.Equals("-Select One-"))
                {
                    sMsg = g1.Rows[0].Cells[2].Value.ToString();
                    sMsg = sMsg + (!g1.Rows[1].Cells[2].Value.ToString().Equals("") ? " Etc" : "");
                }
                exData = "a";
                // exData selects the money columns. A discount above zero adds Discount. An
                // insurance amount above zero, or showInsuranceInLab set to "1", adds Insurance.
                // Either one adds Balance. This gives "a" with none, "adb", "aib" and "adib". An
                // empty or non-numeric discount or insurance text throws.
                if (float.Parse(txtDiscount.Text) > 0f)
                {
                    if (float.Parse(txtInsurance.Text) > 0f || prnInsurance.Equals("1"))
                    { exData = "adib"; }
                    else { exData = "adb"; }
                }
                else if (float.Parse(txtInsurance.Text) > 0f || prnInsurance.Equals("1")) { exData = "aib"; }
                // IDWidth is the space left for the test column so the last money column ends at
                // the right edge. With paperWidth 700 and xDiscount 80, "a" gives 590, "adb" and
                // "aib" give 430, and "adib" gives 350. In the last case, xS1 + 30 + 350 + 4 × 80
                // ends at xS1 + 700.
                if (exData == "a") { IDWidth = paperWidth - (xDiscount + 30); }
                else if (exData == "adb" || exData == "aib") { IDWidth = paperWidth - (3 * xDiscount + 30); }
                else if (exData == "adib") { IDWidth = paperWidth - (4 * xDiscount + 30); }
                // Column left edges are chained: S# is 30 wide, then the test column, then each
                // money column is xDiscount wide. In "aib", Insurance is drawn at prnDiscount and
                // Balance at prnIns, so those columns sit one slot to the left.
                prnSNo = xS1;
                prnTest = prnSNo + 30;
                prnAmount = prnTest + IDWidth;
                prnDiscount = prnAmount + xDiscount;
                prnIns = prnDiscount + xDiscount;
                prnBal = prnIns + xDiscount;
                yPrnM = yPrnM + 10;
                e.Graphics.DrawString("S#", tngalHdr, System.Drawing.Brushes.Black, prnSNo, yPrnM);
                e.Graphics.DrawString(prnGroup, tngalHdr, System.Drawing.Brushes.Black, prnTest, yPrnM);
                // The Amount heading appears only when seperateRateInBillPrint is "1". The summary
                // row below still prints its amount either way.
                if (printSingleAmount.Equals("1"))
                {
                    rjj = prnAmount;
                    e.Graphics.DrawString(" Amount", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                }
                if (exData == "adb")
                {
                    rjj = prnDiscount;
                    // Each money heading is placed at its column's left edge plus the value
                    // CModule.rjjw returns for that text, column width, font and Graphics. The
                    // values beneath use the same call, so they line up with their headings.
                    rjj = rjj + CModule.rjjw(" Discount", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Discount", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnIns;
                    rjj = rjj + CModule.rjjw(" Balance", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Balance", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                }
                else if (exData == "adib")
                {
                    rjj = prnDiscount;
                    rjj = rjj + CModule.rjjw(" Discount", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Discount", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnIns;
                    rjj = rjj + CModule.rjjw(" Insurance", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Insurance", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnBal;
                    rjj = rjj + CModule.rjjw(" Balance", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Balance", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                }
                else if (exData == "aib")
                {
                    rjj = prnDiscount;
                    rjj = rjj + CModule.rjjw(" Insurance", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Insurance", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnIns;
                    rjj = rjj + CModule.rjjw(" Balance", xDiscount, tngalHdr, e.Graphics);
                    e.Graphics.DrawString(" Balance", tngalHdr, System.Drawing.Brushes.Black, rjj, yPrnM);
                }
                yPrnM = yPrnM + 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.Point(xS1, yPrnM), new System.Drawing.Point(xS1 + paperWidth, yPrnM));

                #endregion

                #region REPORT
                // The cursor is pulled back 15 before the rows, and each row adds 20. The first
                // row therefore sits 5 below the heading rule.
                xTemp = 1;
                yPrnM = yPrnM - 15;
                prnWithoutZero = false;
                for (k = 0; k < g1.RowCount - 1; k++)
                {
                    row = g1.Rows[k];
                    if (row.Cells[2].Value.ToString().Contains("*"))
                    {
                        tmpVal = tmpVal + float.Parse(row.Cells[3].Value.ToString());
                    }
                }
                // gValue comes from txtAmount. It is printed both in the balance column and as the
                // footer total, and non-numeric text throws.
                gValue = float.Parse(txtAmount.Text);
                // A detailedBillPrint value of "0" prints one summary row numbered 1, using the
                // sMsg description and the form's totals. Any other value lists the tests one by
                // one.
                if (detailedTest.Equals("0"))
                {
                    yPrnM = yPrnM + 20;
                    rjj = prnSNo;
                    e.Graphics.DrawString("1", f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnTest;
                    e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                    rjj = prnAmount;
                    rjj = rjj + CModule.rjjw(txtAmount.Text, xDiscount, f2, e.Graphics);
                    // Amounts are drawn 10 units left of the position computed for the column.
                    e.Graphics.DrawString(txtAmount.Text, f2, System.Drawing.Brushes.Black, rjj - 10, yPrnM);
                    if (exData == "adib")
                    {
                        rjj = prnDiscount;
                        rjj = rjj + CModule.rjjw(txtDiscount.Text, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(txtDiscount.Text, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        rjj = prnIns;
                        rjj = rjj + CModule.rjjw(txtInsurance.Text, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(txtInsurance.Text, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        // The balance cell shows gValue formatted with fmtStr, the same figure
                        // that appears in the Amount column.
                        sMsg = string.Format(fmtStr, gValue);
                        rjj = prnBal;
                        rjj = rjj + CModule.rjjw(sMsg, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                    }
                    else if (exData == "aib")
                    {
                        rjj = prnDiscount;
                        rjj = rjj + CModule.rjjw(txtInsurance.Text, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(txtInsurance.Text, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        sMsg = string.Format(fmtStr, gValue);
                        rjj = prnIns;
                        rjj = rjj + CModule.rjjw(sMsg, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                    }
                    else if (exData == "adb")
                    {
                        rjj = prnDiscount;
                        rjj = rjj + CModule.rjjw(txtDiscount.Text, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(txtDiscount.Text, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        sMsg = string.Format(fmtStr, gValue);
                        rjj = prnIns;
                        rjj = rjj + CModule.rjjw(sMsg, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                    }
                }
                else
                {
                    // This first pass looks for any row with both a name and an amount above zero.
                    // If one exists, prnWithoutZero is set and zero-amount rows are left out
                    // below. For example, amounts 0, 250 and 0 print only the 250 row, while three
                    // zero amounts print all three rows. A non-numeric amount throws.
                    for (k = 0; k < g1.Rows.Count - 1; k++)
                    {
                        row = g1.Rows[k];
                        if (!row.Cells[2].Value.ToString().Equals("") && !row.Cells[6].Value.ToString().Equals(""))
                        {
                            if (float.Parse(row.Cells[6].Value.ToString()) > 0)
                            {
                                prnWithoutZero = true;
                                break;
                            }
                        }
                    }

                    // When a group is selected, a row numbered 1 with the group name and
                    // txtGroupAmount goes first, and it always shows its amount.
                    if (!cmbTestGroup.Text.Equals("-Select One-"))
                    {
                        xTemp = 1;
                        sMsg = cmbTestGroup.Text;
                        amount = txtGroupAmount.Text;
                        yPrnM = yPrnM + 20;
                        rjj = prnSNo;
                        e.Graphics.DrawString(xTemp.ToString(), f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        rjj = prnTest;
                        e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                        rjj = prnAmount;
                        rjj = rjj + CModule.rjjw(amount, xDiscount, f2, e.Graphics);
                        e.Graphics.DrawString(amount, f2, System.Drawing.Brushes.Black, rjj - 10, yPrnM);
                    }
                    // xTemp is reset to 0, so the test rows number from 1 again even after a group
                    // row. Rows with an empty name or amount are never printed.
                    xTemp = 0;
                    for (k = 0; k < g1.Rows.Count - 1; k++)
                    {
                        row = g1.Rows[k];
                        if (!row.Cells[2].Value.ToString().Equals("") && !row.Cells[6].Value.ToString().Equals(""))
                        {
                            if ((prnWithoutZero != true) || (float.Parse(row.Cells[6].Value.ToString()) > 0))
                            {
                                xTemp += 1;
                                sMsg = row.Cells[2].Value.ToString();
                                amount = row.Cells[6].Value.ToString();
                                yPrnM = yPrnM + 20;
                                rjj = prnSNo;
                                e.Graphics.DrawString(xTemp.ToString(), f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                                rjj = prnTest;
                                e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, rjj, yPrnM);
                                // Per-test amounts appear only when seperateRateInBillPrint is
                                // "1"; otherwise only the number and name print.
                                if (printSingleAmount.Equals("1"))
                                {
                                    rjj = prnAmount;
                                    rjj = rjj + CModule.rjjw(amount, xDiscount, f2, e.Graphics);
                                    e.Graphics.DrawString(amount, f2, System.Drawing.Brushes.Black, rjj - 10, yPrnM);
                                }
                            }
                        }
                    }
                }
                yPrnM = yPrnM + 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.Point(xS1, yPrnM), new System.Drawing.Point(xS1 + paperWidth, yPrnM));

                #endregion

                #region FOOTER

                // The total line combines the labNetTotalCap caption, the currency, gValue
                // formatted with fmtStr and a "/-" suffix. It is centred in the bold caption font.
                sMsg = sAmt + ":" + DbModule.gCurrency + " " + string.Format(fmtStr, gValue) + "/-";
                yPrnM = yPrnM + 20;
                sz = e.Graphics.MeasureString(sMsg, f3);
                e.Graphics.DrawString(sMsg, f3, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                // A labPrintPaidBalance value of "1" adds a payment line. Paid exactly equal to
                // the total prints only Paid. Otherwise, with a discount above zero, the balance
                // is gValue − paid − discount: a total of 1000, paid 600 and discount 100 gives
                // 300. Without a discount, paid 600 gives 400.
                if (printLabSest.Equals("1"))
                {
                    if (!float.Parse(txtPaid.Text).Equals(gValue))
                    {
                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            gValBalance = gValue - (float.Parse(txtPaid.Text) + float.Parse(txtDiscount.Text));
                            sMsg = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-" + "   Discount:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtDiscount.Text)) + "/-" + "  Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, gValBalance) + "/-";
                        }
                        else
                        {
                            gValBalance = gValue - float.Parse(txtPaid.Text);
                            sMsg = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-" + "     Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, gValBalance) + "/-";
                        }
                    }
                    else { sMsg = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-"; }
                    yPrnM = yPrnM + 30;
                    sz = e.Graphics.MeasureString(sMsg, fb2);
                    e.Graphics.DrawString(sMsg, fb2, System.Drawing.Brushes.Black, xS1 + (paperWidth - sz.Width) / 2, yPrnM);
                }

                sMsg = "Authorised Signatory [with Status & Seal]";
                sz = e.Graphics.MeasureString(sMsg, f2);
                yPrnM = yPrnM + 30;
                // The signature text is centred in the right half of the page, then shifted 40.
                // With paperWidth 700 and a 300-wide text, it starts at xS1 + 350 + 25 + 40 = xS1
                // + 415.
                e.Graphics.DrawString(sMsg, f2, System.Drawing.Brushes.Black, xS1 + paperWidth / 2 + (paperWidth / 2 - sz.Width) / 2 + 40, yPrnM);
                yPrnM = yPrnM + 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.Point(xS1, yPrnM), new System.Drawing.Point(xS1 + paperWidth, yPrnM));
                yPrnM = yPrnM + 5;
                rjj = xS1;
                // The last line shows the clerk name, the date from CModule.systemDate and the
                // time from the machine clock.
                e.Graphics.DrawString("E & OE  Clerk:" + patientD + ",   " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), f5, System.Drawing.Brushes.Black, rjj, yPrnM);

                #endregion
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Lists the lab bookings for the chosen date in g2 and switches the form to edit mode. It
        /// calls patient_details_on_date_for_lab with the booking date and the type LAB.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();

            DataSet ds = new DataSet();
            // Add is disabled while Edit and Remove are enabled, because the listed entries
            // already exist and can be changed or removed.
            btnAdd.Enabled = false;
            btnEdit.Enabled = true;
            btnRemove.Enabled = true;
            cmdR.CommandText = "patient_details_on_date_for_lab";
            cmdR.Parameters.Clear();
            // The date is sent as a long date string, which carries no time of day, into a
            // SmallDateTime parameter.
            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
            cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "LAB";
            da.SelectCommand = cmdR;
            // Fill puts the single result set in ds.Tables[0]. Binding it to g2 replaces whatever
            // rows the grid showed before.
            da.Fill(ds);
            g2.DataSource = ds.Tables[0];
            g2.BackgroundColor = this.BackColor;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            int i;
            // The first column is overwritten with serial numbers 1, 2, 3 and so on. The loop
            // stops one short of RowCount, so the grid's last row is not numbered.
            for (i = 0; i < g2.RowCount - 1; i++)
            {
                g2.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            g2.Columns[0].Width = 20;
            g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns 1 and 3 are hidden but remain in the bound table.
            g2.Columns[1].Visible = false;
            g2.Columns[3].Visible = false;
        }
    }
}
