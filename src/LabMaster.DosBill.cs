/*
 * Builds a plain-text lab bill for a character printer and writes it to printOutDoc.prn in the
 * folder named by the printingMedia setting, then starts pbat.bat. Layout values come from app
 * settings, and display options come from a stored procedure keyed by entry name. Patient, doctor
 * and amount text comes from the form's controls and the g1 grid. The other handlers clear the
 * form, close it while resetting the parent form's toolbar, and print or preview the Windows
 * report document winReport.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class LabMaster : Form
    {
/// <summary>
/// Output runs top to bottom in a fixed order: paper feed, optional letterhead, captions, patient
/// block, bill number and date, column header, item lines, net total, optional paid/balance line,
/// signature, clerk footer and greeting. Both files are closed before pbat.bat starts, so the batch
/// file sees the complete buffered output.
/// </summary>
private void btnPrintBillDos_Click(object sender, EventArgs e)
		{
            // Single control characters with codes 14 and 15 begin printed lines. The first header
            // line and the greeting use the one named bold; every other text line starts with
            // cancel.
            string bold = new string((char)14, 1); string cancel = new string((char)15, 1);

            string strLine1 = ""; string strLine2 = ""; string strLine3 = "";
            string greetings = "NA";
            string labPrintMedia = @"D:\";
            string labPrintText = "";
            string strMode = "";
            string strLabDeptName = ""; string strLabBillCaption = ""; string clerkName = ""; string strSpace = "";
            int pullPaperDown = 0;
            int paperWidth = 0, leftMargin=0, amountWidth=0, descriptionWidth=0;
            int printHeader = 0; int halfLine = 0; int linesBetweenHeaderBody = 0;
            System.IO.StreamWriter prnDos = null;
            System.IO.FileStream prnFile = null;

            string service = "0";
            DataGridViewRow dr;
            int i = 0; int recordsStored = 0;
            bool showSelfPatientInLab = false;
            float amt =0f; float balance = 0f;
            string showInsuranceInLab = "0";string showSexAgeInLab = "0";
            string labelValue="";
           
            string sadNo = "";
            Boolean showDoctor=false;
            string showPatientNo = "";
            string currentField = ""; 
            string servicepatientNo = "";string detailedBillPrint="0"; string labPrintPaidBalance="0";
            string labNetTotalCap = ""; 
            string seperateRateInBillPrint="0"; Boolean hasRateDif = false;

            // The output file is opened in its own try block, so a bad printing folder shows a
            // drive message and returns before any other setting is read.
            try
            {
                labPrintMedia = ConfigurationManager.AppSettings["printingMedia"];
                // FileMode.Create replaces the previous bill file on every print. labPrintMedia is
                // joined to the file name with no separator, so the setting needs its trailing
                // backslash.
                prnFile = new FileStream(labPrintMedia + "printOutDoc.prn", FileMode.Create);
                prnDos = new StreamWriter(prnFile);
            }
            catch (Exception ex)
            {
                string strMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                // If the exception text mentions "privilege", the fixed advice about choosing
                // another drive is shown. Otherwise the exception message and the configured path
                // are shown.
                MessageBox.Show(ex.ToString().Contains("privilege") ? strMsg : ex.Message.ToString() + " " + labPrintMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
            }
            try
            {
                pullPaperDown = int.Parse(ConfigurationManager.AppSettings["pullPaperDown"]);
                int.Parse(ConfigurationManager.AppSettings["pushPaperUp"]);
                leftMargin = int.Parse(ConfigurationManager.AppSettings["leftMargin"]);
                // Only the part before the first ';' is parsed, so a value such as "2;note" gives
                // 2.
                linesBetweenHeaderBody = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                printHeader = int.Parse(ConfigurationManager.AppSettings["printHeader"].Split(';')[0]);

                paperWidth = int.Parse(ConfigurationManager.AppSettings["paperWidth"]);
                amountWidth = int.Parse(ConfigurationManager.AppSettings["amountWidth"]);
                strLabDeptName = ConfigurationManager.AppSettings["labDeptName"];
                strLabBillCaption = ConfigurationManager.AppSettings["labBillCaption"];

                labPrintText = ConfigurationManager.AppSettings["showSelfInLab"];
                showSelfPatientInLab = labPrintText.Equals("1") ? true : false;

                // One command and one parameter are reused for every option. Only the parameter
                // value changes between the ExecuteScalar calls, and each result is kept as text,
                // mostly compared with "1".
                cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "showInsuranceInLab";
                showInsuranceInLab = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showSexAgeInLab";
                showSexAgeInLab = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showDoctorInPrint";
                showDoctor = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;

                cmdR.Parameters[0].Value = "showLabReportPatientNo";
                showPatientNo = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "serviceLabPatient";
                // The serviceLabPatient value is later printed as the label in front of the
                // patient number. In detailed mode the same variable is overwritten with each
                // row's rate.
                servicepatientNo = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "detailedBillPrint";
                detailedBillPrint = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "labPrintPaidBalance";
                labPrintPaidBalance = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "labNetTotalCap";
                labNetTotalCap = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "seperateRateInBillPrint";
                seperateRateInBillPrint = cmdR.ExecuteScalar().ToString();

                service = cmbTestGroup.Text;
                // With no group chosen, the first grid row's cell 2 names the bill, plus " Etc"
                // when the second row's cell 2 is non-empty. Example: rows "CBC", "ESR" give "CBC
                // Etc". This reads two rows, and an exception from it ends in the outer catch.
                if (cmbTestGroup.Text.Equals("-Select One-"))
                {
                    service = g1.Rows[0].Cells[2].Value.ToString(); 
                    service += (!g1.Rows[1].Cells[2].Value.ToString().Equals("")) ? " Etc" : "";
                }
                clerkName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                if (printHeader == 1)
                {
                    // A Tag containing Internal or External uses the letterhead lines stored under
                    // the LABORATORY caption in captionsSub. Any other Tag uses DbModule's company
                    // lines.
                    if (Tag.ToString().Contains("Internal") || Tag.ToString().Contains("External")) //Department
                    {   
                        int lbId =Int32.Parse(DbModule.getSingleFieldT("captionMaster","captionId","caption='LABORATORY'"));//Custom Letter Head
                        strLine1 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + lbId);
                        strLine2 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + lbId);
                        strLine3 = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + lbId);
                    }
                    else
                    {
                        strLine1 = DbModule.companyName; strLine2 = DbModule.secondLine; strLine3 = DbModule.thirdLine;
                    }
                }

                greetings = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='greetings'");
                currentField = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='newArrival'");
                clerkName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                recordsStored = 1;

                // Starting from 1 with <=, the escape sequence is written exactly pullPaperDown
                // times, and not at all for zero or a negative value.
                while (recordsStored <= pullPaperDown)
                {
                    prnDos.WriteLine((new string((char)27, 1)) + "j" + (new string('H', 1))); recordsStored = recordsStored + 1;
                }

                prnDos.WriteLine("");

                if (printHeader == 1)
                {
                    // Rule lines are leftMargin + paperWidth dashes with no leading spaces, so
                    // they span the margin as well.
                    strSpace = new string('-', leftMargin + paperWidth);
                    prnDos.WriteLine(cancel + strSpace);
                    // The bold first line gets half the margin and half the paper width, unlike
                    // the two plain lines that follow.
                    prnDos.WriteLine(bold + new string(' ', (leftMargin / 2)) + CModule.acc(strLine1, paperWidth / 2));
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + CModule.acc(strLine2, paperWidth));
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + CModule.acc(strLine3, paperWidth));

                }
                // Starting at 1 with <, this writes linesBetweenHeaderBody - 1 blank lines: a
                // setting of 3 gives two, and 0 or 1 gives none.
                halfLine = 1;
                while (halfLine < linesBetweenHeaderBody)
                {
                    prnDos.WriteLine("");
                    halfLine = halfLine + 1;
                }
                // The department caption is skipped when the setting is empty or "NA". The bill
                // caption on the next line is always printed.
                if (!(strLabDeptName.Equals("") || strLabDeptName.Equals("NA")))
                {
                    strSpace = CModule.acc(strLabDeptName, paperWidth);
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                }
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + CModule.acc(strLabBillCaption, paperWidth));
                halfLine = 1;
                // This loop runs once and writes exactly one blank line.
                while (halfLine <= 1) { prnDos.WriteLine(""); halfLine = halfLine + 1; }
                

                // Any Tag without External prints the patient line with the serviceLabPatient
                // label, then a line with the department and "Ref:".
                if (!Tag.ToString().Contains("External"))
                {
                    if (showSexAgeInLab.Equals("1"))
                        strSpace = CModule.Ljj(servicepatientNo + ":" + txtPatientNo.Text.Trim() + ", " + txtPatient.Text + "   Sex/Age:" + txtSex.Text + " " + txtAge.Text, paperWidth / 2 + 25);
                    else
                        strSpace = CModule.Ljj(servicepatientNo + ":" + txtPatientNo.Text.Trim() + ", " + txtPatient.Text, paperWidth / 2 + 25);
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                    prnDos.WriteLine("");
                    labelValue = cmbDoctor.Text.ToUpper().Equals("-SELECT ONE-") ? "" : cmbDoctor.Text;
                    // Unless showSelfInLab is "1", a doctor name containing "SELF" is blanked. A
                    // "-Select One-" choice is already empty from the line above.
                    sadNo = showSelfPatientInLab ? labelValue : labelValue.Contains("SELF") ? "" : labelValue;
                    strSpace = CModule.Ljj("Department:" + lblCategory.Text, paperWidth / 2) + CModule.rjj("Ref:" + sadNo, (paperWidth / 2) - 5);

                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                    prnDos.WriteLine("");
                }
                else
                {
                    labelValue = cmbDoctor.Text.ToUpper().Equals("-SELECT ONE-") ? "" : cmbDoctor.Text;
                    sadNo = showSelfPatientInLab ? labelValue : labelValue.Contains("SELF") ? "" : labelValue;

                    // In the External layout, showLabReportPatientNo decides whether the patient
                    // number is printed. companyType 1 adds an [E] marker. The right half shows
                    // "Doctor:" only when showDoctorInPrint is "1", except in the last branch,
                    // which uses "Ref:".
                    if (showPatientNo.Equals("1"))
                    {
                        if (showSexAgeInLab.Equals("1"))
                        {
                            String strBill1 = CModule.Ljj("Patient:" + txtPatientNo.Text.Trim() + (companyType == 1 ? " [E], " : ", ") + txtPatient.Text + "   Sex/Age:" + txtSex.Text + " " + txtAge.Text, paperWidth / 2);
                            strSpace = strBill1 + CModule.rjj(((showDoctor) ? "Doctor:" : "") + sadNo, (paperWidth / 2) - 5);
                        }
                        else
                        {
                            strSpace = CModule.Ljj("Patient:" + txtPatientNo.Text.Trim() + (companyType == 1 ? " [E], " : ", ") + txtPatient.Text, paperWidth / 2) + CModule.rjj(((showDoctor) ? "Doctor:" : "") + sadNo, (paperWidth / 2) - 5);
                        }

                    }
                    else
                    {
                        if (showSexAgeInLab.Equals("1"))
                        {
                            String strBill2 = CModule.Ljj("Patient:" + (companyType == 1 ? "[E], " : "") + txtPatient.Text + "   Sex/Age:" + txtSex.Text + " " + txtAge.Text, paperWidth / 2);
                            strSpace = strBill2 + CModule.rjj(((showDoctor) ? "Doctor:" : "") + sadNo, (paperWidth / 2) - 5);
                        }
                        else
                        { strSpace = CModule.Ljj("Patient:" + (companyType == 1 ? "[E], " : "") + txtPatient.Text, paperWidth / 2) + CModule.rjj("Ref:" + sadNo, (paperWidth / 2) - 5); }
                    }
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                }
                strSpace = CModule.Ljj("Bill No:" + txtEntryNo.Text, paperWidth / 2) + CModule.rjj("Date:" + CModule.ddmmyy(dtpCollectionDate.Text), paperWidth / 2);
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                strSpace = new string('-', leftMargin + paperWidth);
                prnDos.WriteLine(cancel + strSpace);

                // The mode letters decide which amount columns appear. A discount above 0 adds the
                // discount column. An insurance amount above 0, or showInsuranceInLab set to "1",
                // adds the insurance column. Example: discount 50, insurance 0, option "0" gives
                // "adb".
                strMode = "a";
                if (float.Parse(txtDiscount.Text) > 0 && (float.Parse(txtInsurance.Text) > 0 || showInsuranceInLab.Equals("1")))
                    strMode = "adib";
                else if (float.Parse(txtDiscount.Text) > 0)
                    strMode = "adb";
                else if (float.Parse(txtInsurance.Text) > 0 || showInsuranceInLab.Equals("1"))
                    strMode = "aib";

                // Three characters are reserved for the serial number: two for rjj("1", 2) plus
                // one space. With paperWidth 80 and amountWidth 10, "a" gives 67, "adb" and "aib"
                // give 47, and "adib" gives 37.
                if (strMode == "a")
                    descriptionWidth = paperWidth - (amountWidth + 3);//3 is for Sno!
                else if (strMode == "adb" || strMode == "aib")
                    descriptionWidth = paperWidth - ((amountWidth * 3) + 3);//3 is for Sno!
                else if (strMode == "adib")
                    descriptionWidth = paperWidth - ((amountWidth * 4) + 3);//3 is for Sno!

                strSpace = printDosColHeader(strMode, descriptionWidth, amountWidth, seperateRateInBillPrint);
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                strSpace = new string('-', leftMargin + paperWidth);
                prnDos.WriteLine(cancel + strSpace);

                // The net amount is the gross minus discount and insurance. Example: 500 - (50 +
                // 100) = 350. The same value is printed in the last column and in the net total
                // line.
                amt = float.Parse(txtAmount.Text) - (float.Parse(txtDiscount.Text) + float.Parse(txtInsurance.Text));

   // With detailedBillPrint "0", a single line numbered 1 carries the service name and every
   // amount column for the chosen mode.
   if (detailedBillPrint.Equals("0"))
                {
                    if (strMode == "a")
                    { 
   
                        strSpace = CModule.rjj("1", 2) + " " + CModule.Ljj(service, descriptionWidth) + CModule.rjj(txtAmount.Text, amountWidth);
                    }
                    else if (strMode == "adib") 
                    {
                        strSpace = CModule.rjj("1", 2) + " " + CModule.Ljj(service, descriptionWidth) + CModule.rjj(txtAmount.Text, amountWidth) + CModule.rjj(txtDiscount.Text, amountWidth) + CModule.rjj(txtInsurance.Text, amountWidth) + CModule.rjj(string.Format(fmtStr, amt), amountWidth); }

                    if (strMode == "aib")
                    { strSpace = CModule.rjj("1", 2) + " " + CModule.Ljj(service, descriptionWidth) + CModule.rjj(txtAmount.Text, amountWidth) + CModule.rjj(txtInsurance.Text, amountWidth) + CModule.rjj(string.Format(fmtStr, amt), amountWidth); }

                    if (strMode == "adb")
                    { strSpace = CModule.rjj("1", 2) + " " + CModule.Ljj(service, descriptionWidth) + CModule.rjj(txtAmount.Text, amountWidth) + CModule.rjj(txtDiscount.Text, amountWidth) + CModule.rjj(string.Format(fmtStr, amt), amountWidth); }
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                }
                else
                {
                    //first check whether a priced row exists
                    for (i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        dr = g1.Rows[i];
                        if (!dr.Cells[2].Value.ToString().Equals("") && !dr.Cells[6].Value.ToString().Equals(""))
                        {
                            if (float.Parse(dr.Cells[6].Value.ToString()) > 0)
                            {
                                hasRateDif = true;
                                break;
                            }
                        }
                    }
                    // If any row has a rate above 0, only rows with a positive rate are printed.
                    // If none does, every counted row is printed. Serial numbers come from the
                    // grid index, so skipped rows leave gaps, for example 1, 3.
                    for (i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        dr = g1.Rows[i];

                        if (!dr.Cells[2].Value.ToString().Equals("") && !dr.Cells[6].Value.ToString().Equals(""))
                        {
                            if ((hasRateDif == false) || (float.Parse(dr.Cells[6].Value.ToString()) > 0))
                            {
                                service = dr.Cells[2].Value.ToString();
                                servicepatientNo = dr.Cells[6].Value.ToString();

                                if (strMode == "a")
                                {
                                    // A row's rate is printed only when seperateRateInBillPrint is
                                    // "1". Detailed lines never print the discount, insurance or
                                    // net columns.
                                    if (seperateRateInBillPrint.Equals("1"))
                                    {
                                        strSpace = CModule.rjj((i + 1).ToString(), 2) + " " + CModule.Ljj(service, descriptionWidth) + CModule.rjj(servicepatientNo, amountWidth);
                                    }
                                    else { strSpace = CModule.rjj((i + 1).ToString(), 2) + " " + CModule.Ljj(service, descriptionWidth); }
                                }
                                else
                                {
                                    strSpace = CModule.rjj((i + 1).ToString(), 2) + " " + CModule.Ljj(service, descriptionWidth) + (seperateRateInBillPrint.Equals("1") ? CModule.rjj(servicepatientNo, amountWidth) : "");
                                }
                                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);

                            }
                        }
                    }
                }

                strSpace = new string('-', leftMargin + paperWidth);
                prnDos.WriteLine(cancel + strSpace);
                prnDos.WriteLine("");

                // The net total caption comes from the labNetTotalCap option, is laid out across
                // margin plus paper width, and ends with "/-".
                strSpace = CModule.acc(labNetTotalCap + ":" + DbModule.gCurrency + " " + (string.Format(fmtStr, amt)) + "/-", (leftMargin + paperWidth));
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                prnDos.WriteLine("");
                if (labPrintPaidBalance.Equals("1"))
                {
                    float paidAmt = float.Parse(txtPaid.Text);
                    // When the paid amount is not exactly equal to the net amount, the balance is
                    // net minus paid. Example: 350 - 300 = 50. The discount is listed only when it
                    // is above 0. When paid equals net, only the paid figure is printed, without
                    // "/-".
                    if (!paidAmt.Equals(amt))
                    {
                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            balance = amt - float.Parse(txtPaid.Text);

                            strSpace = CModule.acc("Paid:" + DbModule.gCurrency + " " + (string.Format(fmtStr, float.Parse(txtPaid.Text))) + "/-   Discount:" + DbModule.gCurrency + " " + txtDiscount.Text + "/-  Balance:" + DbModule.gCurrency + " " + (string.Format(fmtStr, balance)) + "/-", (leftMargin + paperWidth));
                        }
                        else
                        {
                            balance = amt - float.Parse(txtPaid.Text);
                            strSpace = CModule.acc("Paid:" + DbModule.gCurrency + " " + (string.Format(fmtStr, float.Parse(txtPaid.Text))) + "/-     Balance:" + DbModule.gCurrency + " " + (string.Format(fmtStr, balance)) + "/-", (leftMargin + paperWidth));
                        }
                    }
                    else
                    {
                        strSpace = CModule.acc("Paid:" + DbModule.gCurrency + " " + (string.Format(fmtStr, float.Parse(txtPaid.Text))), (leftMargin + paperWidth));
                    }
                    prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                    prnDos.WriteLine("");

                }

                strSpace = CModule.rjj("Authorised Signatory [with Status & Seal]", paperWidth - 2);
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                strSpace = new string('-', leftMargin + paperWidth);
                prnDos.WriteLine(cancel + strSpace);

                // The footer shows the clerk name with CModule.systemDate's date and the current
                // clock time.
                strSpace = CModule.Ljj("E & OE  Clerk:" + clerkName + ",   " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), (leftMargin + paperWidth));
                prnDos.WriteLine(cancel + new string(' ', leftMargin) + strSpace);
                // A greeting stored as "NA" means no greeting line.
                if (!greetings.Equals("NA"))
                {
                    prnDos.WriteLine(bold + new string(' ', leftMargin / 2) + CModule.acc(greetings, paperWidth / 2));
                }
                prnDos.Close();
                prnFile.Close();
                // pbat.bat is started by its relative name, so it is looked up from the process's
                // current directory.
                System.Diagnostics.Process.Start("pbat.bat");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                prnDos.Close();
                prnFile.Close();
            }
        }
        /// <summary>
        /// After clearControls, the test group text is emptied and the patient number and entry
        /// number fields become editable again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls(true, true, true, true, true, true, false);
            txtTestGroup.Text = "";
            txtPatientNo.Enabled = true; txtEntryNo.ReadOnly = false;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The second ';'-separated part of Tag, if it is an integer, is the value cleared
                // from CModule.displayorder. Only the first matching slot is set to 0.
                String[] truncstr = Tag.ToString().Split(new Char[] { ';' });
                int truncint = 0;
                if (truncstr.Length > 1)
                {
                    if (int.TryParse(truncstr[1], out truncint) == true)
                    {
                        for (int i = 0; i < CModule.displayorder.Length; i++)
                        {
                            if (CModule.displayorder[i] == int.Parse(truncstr[1]))
                            { CModule.displayorder[i] = 0; break; }
                        }
                    }
                }
                // The listed indexes of the parent's toolStrip1 get empty text. Indexes 4, 11, 14
                // and any above 15 keep theirs. The tree view tvw is then shown again.
                for (int i = 0; i < ((MainForm)ParentForm).toolStrip1.Items.Count; i++)
                {
                    if (i == 0 || i == 1 || i == 2 || i == 3 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10 || i == 12 || i == 13 || i == 15)
                    {
                        ((MainForm)ParentForm).toolStrip1.Items[i].Text = "";
                    }
                }
                ((MainForm)ParentForm).tvw.Visible = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

            // Close runs even after an error in the reset above, once its message has been shown.
            Close();
        }
        private void btnPrintReportWin_Click(object sender, EventArgs e)
        {
            // An empty age, an age of "0" or an empty sex field asks for confirmation. Answering
            // No stops the print.
            if (txtAge.Text == "" || txtAge.Text == "0" || txtSex.Text.Length == 0)
            {
                if (MessageBox.Show("Age/Sex Missing. Continue?", txtPatient.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No)) { return; }
            }
            try
            {
                // Nothing happens here while chkLabPrintContinously is checked. Otherwise the user
                // chooses between the preview dialog for winReport and printing it directly. Any
                // exception is ignored without a message.
                if (chkLabPrintContinously.Checked.Equals(false))
                {
                    if (MessageBox.Show("Print Preview?", "Report Ref#:" + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        printPreviewReport.Document = winReport; printPreviewReport.ShowDialog();
                    }
                    else winReport.Print();
                }
            }
            catch (Exception) { }
        }

        }
}
