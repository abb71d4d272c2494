/*
 * Builds a plain-text bill for a service visit and writes it to printOutDoc.prn in the configured
 * printing folder, together with printer control characters, then starts pbat.bat. The text comes
 * from the form's fields, appSettings keys and database lookups. The click handler first opens the
 * output file and stops with a message box if that fails. Every later step runs in one try block
 * whose exceptions are swallowed, and a finally block closes the writer and stream. The patient
 * lines depend on whether the form's Tag contains "External", and the amount columns depend on
 * whether discount and insurance apply.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.IO;
namespace Welsaren
{
	    public partial class CheckUp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ComboBox cmbService;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label Date;
        private System.Windows.Forms.TextBox txtEntryNo;
        /// <summary>
        /// Grid of service rows; only column 3 is read, to build the service description when no
        /// service is picked in cmbService.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.TextBox txtInsurance;
        private System.Windows.Forms.DateTimePicker dtpCollectionDate;
        /// <summary>
        /// txtPaid, txtDiscount and txtFee, together with txtInsurance, are parsed with float.Parse
        /// during printing, so they must hold numbers or the print stops without output.
        /// </summary>
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label lblPatient;
        /// <summary>
        /// Command used for the showDoctorInPrint lookup; ExecuteScalar needs its connection
        /// already open when the button is clicked.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdR;    
        /// <summary>
        /// Each click recreates printOutDoc.prn from scratch (FileMode.Create truncates an existing
        /// file), fills it line by line and hands it on by starting pbat.bat.
        /// </summary>
        private void btnPrintBillDos_Click(object sender, System.EventArgs e)
        {
            // ASCII SO and SI control characters, written at the start of each line; SO is used
            // only for the company name, greetings and new-arrival lines.
            string rsC = new string((char)14, 1);//<SO>
            string rsD = new string((char)15, 1);//<SI>
            string companyName = "";
            string secondLine = "", thirdLine = "";           
            string comparisonAvailable = "";
            string dotStr = "";
            string greetings = "NA", newArrival = "NA";
            string imgPaths = @"D:\";
            string deptName = "";
            string receiptCaption = "";
            string opdipdStr = "";
            string clerkName = "";
           int pullPaperDownVal = 0, pushPaperUpVal = 0, leftMarginVal = 0, linesBetweenHeaderBodyVal = 0, printHeaderVal = 0, paperWidthVal = 0;
            int paymentAmountWidth = 0;
                int i = 0;
            System.IO.StreamWriter w = null;
            System.IO.FileStream x = null;
            string showPatientNoVal = "0";
            DataGridViewRow drTmp;
            float tmpVal = 0;
            float balanceAmt=0;
            int blankCols = 0;
            bool showDoctorInPrintval, showSelfInBill;
            string showInsuranceInPrintVal = "0";
            string showSexAge = "0", selDoctor;
            try
            {
                // The setting is used as a raw prefix, so it must end with a path separator; if
                // the key is missing, null concatenates as empty and the file lands in the working
                // directory.
                imgPaths = ConfigurationManager.AppSettings["printingMedia"];
                x = new System.IO.FileStream(imgPaths + @"printOutDoc.prn", System.IO.FileMode.Create);
                w = new System.IO.StreamWriter(x);
            }
            catch (Exception ex)
            {
                string extMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";

                // Errors whose text mentions "privilege" get a hint to choose another drive;
                // others show the message with the attempted folder.
                MessageBox.Show((ex.ToString().Contains("privilege")) ? extMsg : ex.Message.ToString() + " " + imgPaths + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           
           {
                // Any exception from here to the end, such as a non-numeric amount or a missing
                // setting, skips the rest of the bill and is discarded by the empty catch.
                try
                {
                    pullPaperDownVal = int.Parse(ConfigurationManager.AppSettings["pullPaperDown"]);
                    pushPaperUpVal = int.Parse(ConfigurationManager.AppSettings["pushPaperUp"]);
                    leftMarginVal = int.Parse(ConfigurationManager.AppSettings["leftMarginPymt"]);
                    // Only the part before the first ';' is parsed, so "3;comment" yields 3.
                    linesBetweenHeaderBodyVal = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                    printHeaderVal = int.Parse(ConfigurationManager.AppSettings["printHeader"].Split(';')[0]);
                    paperWidthVal = int.Parse(ConfigurationManager.AppSettings["paperWidthPymt"]);
                    paymentAmountWidth = int.Parse(ConfigurationManager.AppSettings["paymentAmountWidthDos"]);
                    deptName = ConfigurationManager.AppSettings["deptNameSvc"];
                    receiptCaption = ConfigurationManager.AppSettings["receiptCaptionSvc"];
                    showPatientNoVal = ConfigurationManager.AppSettings["showPatientNoSvc"];
                    showInsuranceInPrintVal = ConfigurationManager.AppSettings["showInsuranceInSvc"];
                    showSexAge = ConfigurationManager.AppSettings["showSexAgeInSvc"];
                    dotStr = ConfigurationManager.AppSettings["showSelfInSvc"];
                    // Anything other than exactly "1", including "true", turns the flag off.
                    showSelfInBill = (dotStr.Equals("1")) ? true : false;
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    cmdR.Parameters[0].Value = "showDoctorInPrint";
                    // The database entry showDoctorInPrint must read exactly "1" for the "Doctor:"
                    // label to appear in the External layout.
                    showDoctorInPrintval = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;
                    // A chosen service is used as is; otherwise the description is built from the
                    // grid.
                    if (!cmbService.Text.Equals("-Select One-"))
                    {
                        opdipdStr = cmbService.Text;
                    }
                    else
                    {
                        // Count - 1 leaves out the grid's final row. The first row's column 3
                        // becomes the description, and a second non-blank row only appends " etc".
                        // Example: rows "X-Ray", "ECG" give "X-Ray etc". A blank column 3 stops
                        // the scan.
                        for (i = 0; i < (g1.Rows.Count - 1); i++)
                        {
                            drTmp = (DataGridViewRow)g1.Rows[i];
                            if (drTmp.Cells[3].Value.ToString().Equals(""))
                            {
                                break;
                            }
                            if (i == 0)
                            {
                                opdipdStr = drTmp.Cells[3].Value.ToString();
                            }
                            else
                            {
                                opdipdStr += " etc";
                                break;
                            }
                        }
                    }
                    clerkName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                    int captionNumber;
                    // Forms tagged Internal or External take their three header lines from
                    // captionsSub under the caption SERVICES; other forms use the header lines
                    // held in DbModule.
                    if (this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                    {
                        captionNumber = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='SERVICES'"));
                        companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + captionNumber);
                        secondLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + captionNumber);
                        thirdLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + captionNumber);
                    }
                    else
                    {
                        companyName = DbModule.companyName;
                        secondLine = DbModule.secondLine;
                        thirdLine = DbModule.thirdLine;
                    }
                    // A value of "NA" suppresses the matching line at the foot of the bill.
                    greetings = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='greetings'");
                    newArrival = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='newArrival'");
                    clerkName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                   // Writes pullPaperDownVal lines, each holding one ESC-prefixed sequence, before
                   // any text; zero or a negative value writes none.
                   for (i = 1; i <= pullPaperDownVal; i++)
                            {
                                w.WriteLine(new string((char)27, 1) + "j" + new string('H', 1));
                            }
                            w.WriteLine("");
                            // Rules run the full margin plus paper width and start at column 0,
                            // unlike text lines, which are indented by leftMarginVal.
                            dotStr = new string('-', (leftMarginVal + paperWidthVal));
                            w.WriteLine(rsD  + dotStr);
                            // For the company line, both the indent and the width passed to
                            // CModule.acc are half of the values used on the other header lines.
                            w.WriteLine(rsC +new string(' ',leftMarginVal/2) + CModule.acc(companyName, paperWidthVal/2));
                            w.WriteLine(rsD + new string(' ', leftMarginVal) + CModule.acc(secondLine, paperWidthVal));
                            w.WriteLine(rsD + new string(' ', leftMarginVal) + CModule.acc(thirdLine, paperWidthVal));
                            w.WriteLine("");
                    
                    // The department line is optional; an empty value or "NA" leaves it out.
                    if (!deptName.Equals("") && !deptName.Equals("NA"))
                    {
                        dotStr = CModule.acc(deptName, paperWidthVal);
                        w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                    }
                    w.WriteLine(rsD + new string(' ', leftMarginVal) + CModule.acc(receiptCaption, paperWidthVal));
                    for (i = 1; i <= 2; i++)
                    {   //2 lines
                        w.WriteLine("");
                    }
                    // Non-External forms use two lines: patient number and name (with sex/age when
                    // showSexAgeInSvc is "1"), then department and referring doctor.
                    if (!this.Tag.ToString().Contains("External"))
                    {
                        if (showSexAge.Equals("1"))
                        {
                            dotStr = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text + "   Sex/Age:" + lblGender.Text + " " + lblDob.Text, (paperWidthVal / 2) + 25);
                        }
                        else
                        {
                            dotStr = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text, (paperWidthVal / 2) + 25);
                        }
                        w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                        w.WriteLine("");
                        // Unless showSelfInSvc is "1", a doctor of "SELF" prints as blank.
                        selDoctor = (showSelfInBill) ? cmbDoctor.Text : ((cmbDoctor.Text.Equals("SELF")) ? "" : cmbDoctor.Text);
                        dotStr = CModule.Ljj("Department:" + lblCategory.Text, (paperWidthVal / 2)) + CModule.rjj("Ref:" + selDoctor, (paperWidthVal / 2) - 5);
                        w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                        w.WriteLine("");
                    }
                    else //extenal, min spacing
                    {
                         // External forms put patient and doctor on one line. companyType 1 adds
                         // an "[E]" marker, and showPatientNoSvc decides whether the patient
                         // number appears.
                         selDoctor = (showSelfInBill) ? cmbDoctor.Text : ((cmbDoctor.Text.Equals("SELF")) ? "" : cmbDoctor.Text);
                        if (showPatientNoVal.Equals("1"))
                        {
                             if (showSexAge.Equals("1"))
                            {
                            dotStr = CModule.Ljj("Patient:" + txtPatientNo.Text.Trim() + ((companyType == 1) ? " [E], " : ", ") + lblPatient.Text + "   Sex/Age:" + lblGender.Text + " " + lblDob.Text, (paperWidthVal / 2)) + CModule.rjj(((showDoctorInPrintval) ? "Doctor:" : "") + selDoctor, (paperWidthVal / 2) - 5);
                            }
                            else
                            {
                            dotStr = CModule.Ljj("Patient:" + txtPatientNo.Text.Trim() + ((companyType == 1) ? " [E], " : ", ") + lblPatient.Text, (paperWidthVal / 2)) + CModule.rjj(((showDoctorInPrintval) ? "Doctor:" : "") + selDoctor, (paperWidthVal / 2) - 5);

                            }
                        }
                        else 
                        {
                            if (showSexAge.Equals("1"))
                            {
                            dotStr = CModule.Ljj("Patient:" + ((companyType == 1) ? "[E], " : "") + lblPatient.Text + "   Sex/Age:" + lblGender.Text + " " + lblDob.Text, (paperWidthVal / 2)) + CModule.rjj(((showDoctorInPrintval) ? "Doctor:" : "") + selDoctor, (paperWidthVal / 2) - 5);
                            }
                            else
                            {
                             // With neither patient number nor sex/age shown, the right column
                             // carries "Ref:" and ignores showDoctorInPrintval.
                             dotStr = CModule.Ljj("Patient:" + ((companyType == 1) ? "[E], " : "") + lblPatient.Text, (paperWidthVal / 2)) + CModule.rjj("Ref:" + selDoctor, (paperWidthVal / 2) - 5);

                            }
                        }
                        w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                        w.WriteLine("");
                    }
                    dotStr = CModule.Ljj("Bill No:" + txtEntryNo.Text + "     Date:" + dtpCollectionDate.Text, leftMarginVal + paperWidthVal);
                    w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                    dotStr = new string('-', leftMarginVal + paperWidthVal);
                    w.WriteLine(rsD + dotStr);

                    // Column set codes: a = amount; adb = amount, discount, balance; aib = amount,
                    // insurance, balance; adib = all four. The insurance column appears when
                    // insurance is above zero or showInsuranceInSvc is "1", even if insurance is
                    // 0.
                    comparisonAvailable = "a";
                    if (float.Parse(txtDiscount.Text) > 0 && (float.Parse(txtInsurance.Text) > 0 || showInsuranceInPrintVal.Equals("1")))
                    {
                        comparisonAvailable = "adib";//amt,discount,insurance,balance
                    }
                    else if (float.Parse(txtDiscount.Text) > 0)
                    {
                        comparisonAvailable = "adb";
                    }
                    else if (float.Parse(txtInsurance.Text) > 0 || showInsuranceInPrintVal.Equals("1"))
                    {
                        comparisonAvailable = "aib";
                    }
                    // blankCols is the width left for the description column after the amount
                    // columns. Example: paperWidthVal 80 and paymentAmountWidth 12 give 68 for a,
                    // 44 for adb or aib, and 32 for adib.
                    if (comparisonAvailable == "a")
                    {
                        blankCols = paperWidthVal - paymentAmountWidth * 1;
                    }
                    else if (comparisonAvailable == "adb" || comparisonAvailable == "aib")
                    {
                        blankCols = paperWidthVal - paymentAmountWidth * 3;
                    }
                    else if (comparisonAvailable == "adib")
                    {
                        blankCols = paperWidthVal - paymentAmountWidth * 4;
                    }
                    // The header row uses the same column widths as the amount row below, so
                    // labels sit over their values.
                    if (comparisonAvailable == "a")
                    {
                        dotStr = CModule.Ljj(lblSsName.Text, blankCols) + CModule.rjj("Amount", paymentAmountWidth);
                        w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                    }
                    if (comparisonAvailable == "adb")
                        {
                          dotStr = CModule.Ljj(lblSsName.Text, blankCols) + CModule.rjj("Amount", paymentAmountWidth) + CModule.rjj("Discount", paymentAmountWidth) + CModule.rjj("Balance",paymentAmountWidth);
                        w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                    }
                    else if (comparisonAvailable == "adib")
                        {
                            dotStr = CModule.Ljj(lblSsName.Text, blankCols) + CModule.rjj("Amount", paymentAmountWidth) + CModule.rjj("Discount", paymentAmountWidth) + 
                                CModule.rjj("Insurance", paymentAmountWidth) + CModule.rjj("Balance",paymentAmountWidth);
                        w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                    }
                    else if (comparisonAvailable == "aib")
                        {
                            dotStr = CModule.Ljj(lblSsName.Text, blankCols) + CModule.rjj("Amount", paymentAmountWidth) + CModule.rjj("Insurance", paymentAmountWidth) + CModule.rjj("Balance", paymentAmountWidth);
                        w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                    }
                    
                    dotStr = new string('-', leftMarginVal + paperWidthVal);
                    w.WriteLine(rsD + dotStr);
                    // Balance is fee minus discount and insurance, e.g. 500 - (50 + 100) = 350. In
                    // the "a" layout it is computed but not shown as a column.
                    balanceAmt = float.Parse(txtFee.Text) - (float.Parse(txtDiscount.Text) + float.Parse(txtInsurance.Text));
                            if (comparisonAvailable == "a")
                            {
                                // Fee, discount and insurance are printed as typed; only the
                                // balance goes through fmtStr.
                                dotStr = CModule.Ljj(opdipdStr, blankCols) + CModule.rjj(txtFee.Text, paymentAmountWidth);
                                w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                            }
                            if (comparisonAvailable == "adib")
                            {
                                dotStr = CModule.Ljj(opdipdStr, blankCols) + CModule.rjj(txtFee.Text, paymentAmountWidth) + CModule.rjj(txtDiscount.Text, paymentAmountWidth) + 
                                    CModule.rjj(txtInsurance.Text, paymentAmountWidth) + CModule.rjj(string.Format(fmtStr, balanceAmt), paymentAmountWidth);
                                w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                            }
                            if (comparisonAvailable == "aib")
                            {
                                dotStr = CModule.Ljj(opdipdStr, blankCols) + CModule.rjj(txtFee.Text, paymentAmountWidth) + CModule.rjj(txtInsurance.Text, paymentAmountWidth) + 
                                    CModule.rjj(string.Format(fmtStr, balanceAmt), paymentAmountWidth);
                                w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                            }
                            if (comparisonAvailable == "adb")
                            {
                                dotStr = CModule.Ljj(opdipdStr, blankCols) + CModule.rjj(txtFee.Text, paymentAmountWidth) + CModule.rjj(txtDiscount.Text, paymentAmountWidth) + CModule.rjj(string.Format(fmtStr, balanceAmt), paymentAmountWidth);
                                w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                            }
                            dotStr = new string('-', leftMarginVal + paperWidthVal);
                            w.WriteLine(rsD + dotStr);
                            w.WriteLine("");
                            // NET TOTAL is the balance after discount and insurance, not the gross
                            // fee.
                            dotStr = CModule.acc("NET TOTAL:" + DbModule.gCurrency + " " + string.Format(fmtStr, balanceAmt) + "/-", leftMarginVal + paperWidthVal);
                            w.WriteLine(rsD + new string(' ', leftMarginVal)+ dotStr);
                       w.WriteLine("");
                            // This is an exact float comparison with the balance. On a mismatch,
                            // the line shows what was paid and what remains, e.g. balance 350 and
                            // paid 300 print Balance 50; when equal, only the paid amount is
                            // shown.
                            if(!float.Parse(txtPaid.Text).Equals(balanceAmt))
                            {
                                // The discount is repeated on the payment line only when it is
                                // above zero.
                                if (float.Parse(txtDiscount.Text) > 0)
                                {
                                    tmpVal = balanceAmt-(float.Parse(txtPaid.Text));
                                    dotStr = CModule.acc("Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-   Discount:" + DbModule.gCurrency + " " + txtDiscount.Text + "/-  Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, tmpVal) + "/-", leftMarginVal + paperWidthVal);
                                }
                                else
                                {
                                  tmpVal = balanceAmt-(float.Parse(txtPaid.Text));
                                    dotStr = CModule.acc("Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)) + "/-     Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, tmpVal) + "/-", leftMarginVal + paperWidthVal);

                                }
                            }
                            else
                            {
                                    dotStr = CModule.acc("Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(txtPaid.Text)), leftMarginVal + paperWidthVal);
                            }
                            w.WriteLine(rsD + new string(' ', leftMarginVal) + dotStr);
                            w.WriteLine("");
                            w.WriteLine("");
                            w.WriteLine("");
                            // Three blank lines above leave space for a signature.
                            dotStr = CModule.rjj("Authorised Signatory [with Status & Seal]", paperWidthVal-15);
                            w.WriteLine(rsD + new string(' ', leftMarginVal)+dotStr);
                            dotStr = new string('-', leftMarginVal + paperWidthVal);
                            w.WriteLine(rsD + dotStr);
                            // The footer combines CModule.systemDate for the date with the machine
                            // clock for the time.
                            dotStr = CModule.Ljj("E & OE  Clerk:" + clerkName +",   " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), leftMarginVal + paperWidthVal);
                            w.WriteLine(rsD + new string(' ', leftMarginVal ) + dotStr);
                            // Greetings and new-arrival lines use the SO prefix with a fixed
                            // centring width of 46 and the full left margin.
                            if (!greetings.Equals("NA"))
                            {
                                w.WriteLine(rsC +new string(' ',leftMarginVal)+CModule.acc(greetings, 46));
                                w.WriteLine("");
                            }
                            if (newArrival != "NA")
                            {
                                w.WriteLine(rsC+new string(' ',leftMarginVal)+CModule.acc(newArrival, 46));
                                w.WriteLine("");
                            }
                            // The writer is closed before pbat.bat starts so everything written is
                            // flushed to disk first; the second Close in finally then does no
                            // further work.
                            w.Close();
                            // pbat.bat is resolved against the process working directory.
                            Process.Start("pbat.bat");
                            }
                            catch (Exception)
                            {
                            }
                            finally
                {
                    // Runs whether printing finished or failed, releasing the file handle so the
                    // next click can recreate the file.
                    w.Close();
                    x.Close();
                }      
             }
        }

    }

}
