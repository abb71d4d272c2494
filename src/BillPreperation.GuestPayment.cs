/*
 * Records a guest's payment or refund on the bill page, prints its receipt, and lets a saved entry
 * be reloaded, edited or removed. A save writes three linked rows inside one transaction: a
 * sources row, a journal posting and a collection-register row, all tied by the id that the
 * sources procedure returns. If the receipt number collides, the save is tried again, up to three
 * times. g3_CellClick sets clickedId, which btnOk3_Click reuses as the source id for an edit and
 * btnRemove3_Click uses to delete all three rows, so a row must be clicked before Edit or Remove
 * does anything useful. Printing goes either to a text file run through a batch file or to a
 * PrintDocument, and dtpDate_ValueChanged keeps the bill date inside the allowed financial-year
 * window.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.Configuration;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary;
using iTextSharp.text.pdf;
using iTextSharp.text;
namespace Welsaren  
{
    public partial class BillPreperation : Form
    {
        /// <summary>
        /// Shared by Add and Edit; sender is compared with btnAdd3 to choose between a new entry
        /// (source id "0") and an edit of clickedId. Checks run in order (system date, bill date
        /// against computer date, income account, inputs, optional confirmation) and any failure
        /// returns before a transaction is opened.
        /// </summary>
        private void btnOk3_Click(object sender, EventArgs e)
        {

            // Both Tag values must be set before this runs; a null Tag throws here, outside any
            // try block.
            String patientId = btnSearch3.Tag.ToString();
            String priIssId = txtPayment.Tag.ToString();
            String srcId = "0";
            String lmyDateId = CModule.dateTimeId();
            int slNo = 0;
            bool okDateEntry = true;

            // The selected mode's idField is the cash or bank account id. It becomes the debit
            // account for a payment, the credit account for a refund, and @pModeId in the
            // register.
            DataItem dI = (DataItem)cmbMode3.SelectedItem;
            string modeaccid = dI.idField.ToString();
            string msg = "";
            // dateTimeId returning "0" is treated as an unusable system date, and nothing is
            // saved.
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TimeSpan.Days keeps whole days only, truncated toward zero, so any gap shorter than
            // 24 hours counts as the same day and skips the warning.
            if ((dtpDate3.Value - CModule.systemDate).Days != 0)
            {
                msg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate3.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                okDateEntry = false;
                // The save goes ahead only if both prompts get Yes. That also clears
                // askB4SavingHr, so the later "Continue with Saving?" prompt is not shown a third
                // time.
                if (MessageBox.Show(msg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(msg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        okDateEntry = true;
                        askB4SavingHr = false;
                    }
                }
            }
            if (!okDateEntry)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A priIssId of "0" means no main income account is set, so neither journal side could
            // be filled.
            if (priIssId.Equals("0"))
            {
                MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Main Income A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            float enteredPayment3;
            // Rejects an empty guest number, empty guest details, a blank entry number while
            // chkAuto3 is checked, an amount that does not parse, or an amount of exactly 0.
            // Negative amounts pass this check.
            if (txtGuestNo3.Text.Equals("") || lblGuestDetails3.Text.Equals("") || ((chkAuto3.Checked && txtEntryNo3.Text.Trim().Equals("")) || !float.TryParse(txtPayment3.Text, out enteredPayment3) || enteredPayment3 == 0))
            {
                MessageBox.Show("Invalid Guest Details/Receipt No/Payment/Refund Amount..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (askB4SavingHr && MessageBox.Show("Continue with Saving?", "Payment!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                // Fetches the serial number for the bill date, which is passed on as @pSlNo. Any
                // failure is swallowed and slNo stays 0.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                slNo = int.Parse(cmdR.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
            }
            // runRepeat counts attempts. A rollback adds 1, and a "No" to the duplicate prompt
            // sets it to 3, so the increment makes it 4 and ends the loop. Example: duplicate,
            // Yes, retry (2), duplicate, No, 3 then 4, and the loop stops.
            int runRepeat = 1;
            SqlTransaction SqlTran;
            bool okSave = false;
            while (runRepeat <= 3 && !okSave)
            {
                if (sender == btnAdd3)
                {


                    srcId = "0";
                    if (chkAuto3.Checked)
                    {
                        // With auto numbering, every attempt draws a fresh receipt number. That is
                        // what lets a retry after a duplicate use a different number.
                        txtEntryNo3.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                    }
                }
                else
                {
                    // An edit reuses the source id loaded from hidden column 8 when the row was
                    // selected. A new entry sends "0".
                    srcId = clickedId.ToString();

                }

                // A new transaction is opened on each pass, and cmdW is enlisted in it. Each pass
                // ends in exactly one Commit or Rollback, at the bottom of the loop.
                SqlTran = DbModule.con.BeginTransaction();
                cmdW.Transaction = SqlTran;

                try
                {
                    // Only a positive amount writes anything. With a negative amount okSave stays
                    // false, so every pass rolls back and the loop ends after three passes without
                    // a message.
                    if (float.Parse(txtPayment3.Text) > 0)
                    {
                        // add_edit_sources returns the source id (a new one when @pSrcId is 0).
                        // The same id is then used as the journal srcId and the register crId,
                        // which is what btnRemove3_Click relies on.
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = int.Parse(srcId);
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Bill#:" + txtEntryNo3.Text.Trim();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                        // Refund versus payment is decided by the label text: "*Refund" contains
                        // "Re" and "*Payment" does not. The same test is repeated for the
                        // accounts, the amount sign and the particulars.
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = (lblPayment3.Text.Contains("Re") ? "Refund:" : "Guest#:") + txtGuestNo3.Text.Trim() + "," + lblGuestDetails3.Tag.ToString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;

                        srcId = cmdW.ExecuteScalar().ToString();
                        cmdW.CommandText = "add_edit_journal";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;//to be auto as quotes for it
                        // For a payment the mode account is debited and the income account
                        // credited; for a refund the two sides swap.
                        if (!lblPayment3.Text.Contains("Re"))
                        {
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = int.Parse(modeaccid);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = int.Parse(priIssId);
                        }
                        else
                        {
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = int.Parse(priIssId);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = int.Parse(modeaccid);
                        }
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = int.Parse(srcId);
                        // The journal amount is always the positive text entered; direction comes
                        // only from the debit/credit swap above.
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtPayment3.Text;
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = slNo;
                        cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = 1;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "add_edit_collectionRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = int.Parse(srcId);
                        cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = int.Parse(patientId);
                        // The register stores a signed amount, so a refund of 500 is written as
                        // "-500". g3_CellClick reads that "-" back to restore "*Refund".
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (
                            lblPayment3.Text.Contains("Re") ? (-1 * float.Parse(txtPayment3.Text)).ToString() : txtPayment3.Text);
                        cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value =
                            (lblPayment3.Text.Contains("Re") ? "Refund:" : "Paid:") + txtEntryNo3.Text.Trim();
                        cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = int.Parse(modeaccid);
                        // An empty discount box is sent as "0" and empty remarks as "NA".
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount3.Text.Equals("") ? "0" : txtDiscount3.Text);
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                        cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks3.Text.Equals("") ? "NA" : txtRemarks3.Text);
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = (txtEntryNo3.Text.Trim());
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)demandTypes.billPage;
                        // "receiptNo" is sent only for a new auto-numbered entry; manual entries
                        // and edits send "NA".
                        cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = (sender == btnAdd3 && chkAuto3.Checked ? "receiptNo" : "NA");
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd3 ? "Y" : "N");
                        // A scalar of "Y" marks the entry number as a duplicate. okSave is reset
                        // so the transaction is rolled back, and the user chooses whether to try
                        // again.
                        String rlt = cmdW.ExecuteScalar().ToString();
                        okSave = true;
                        if (rlt.Equals("Y"))
                        {
                            okSave = false;
                            msg = "Duplicate Ref#:" + txtEntryNo3.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                            if (MessageBox.Show(msg + "\nContinue to Save?", "Duplicate Bill No!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                runRepeat = 3;
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    okSave = false;
                    // A database error whose text contains "UQ" is handled as a duplicate, with
                    // the same prompt. Any other error is shown and the loop still retries until
                    // runRepeat passes 3.
                    if (ex.ToString().Contains("UQ"))
                    {
                        msg = "Duplicate Ref#:" + txtEntryNo3.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(msg + "\nContinue to Save?", "Duplicate Bill No!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            runRepeat = 3;
                        }
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    
                }
                // Add and Edit are disabled only after the commit, so the same entry cannot be
                // saved twice.
                if (okSave)
                {
                    msg = chkPrint3.Checked && sender == btnAdd3
                        ? " [Printout is being Generated..]"
                        : "";
                    SqlTran.Commit();
                    MessageBox.Show("OK..\n" + msg, "Payment/Settlement", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnAdd3.Enabled = false;
                    btnEdit3.Enabled = false;
                    if (chkPrint3.Checked && sender == btnAdd3)
                    {
                        // printWithSave is true only while the print handler runs from here, and
                        // is reset after the loop. The visibility of the DOS print button decides
                        // which print path is used.
                        printWithSave = true;
                        if (btnDosPrintBill.Visible)
                        {
                            btnPrintBillDos_Click(sender, e);

                        }
                        else
                        {
                            btnPrintBillWin_Click(sender, e);
                        }
                    }
                }
                else
                {
                    SqlTran.Rollback(); // after the message of exception is shown, before new msgbox.
                    runRepeat++;
                }
            }
            printWithSave = false;
        }

        /// <summary>
        /// Saves the two print options both as registry entries (through update_entryValue) and as
        /// application settings. Any failure is swallowed, and the "OK.." message then never
        /// appears.
        /// </summary>
        private void btnOk4_Click(object sender, EventArgs e)
        {
            string flagValue = "";
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                // The two parameters are created once; only their values change between the two
                // ExecuteNonQuery calls.
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 100);
                cmdW.Parameters[0].Value = "roomDeptPrintContinously";
                flagValue = (chkPrint4.Checked ? "1" : "0");
                cmdW.Parameters[1].Value = flagValue;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "roomDeptWinPrintBill";
                flagValue = (chkWinPrintBill4.Checked ? "1" : "0");
                cmdW.Parameters[1].Value = flagValue;
                cmdW.ExecuteNonQuery();

                flagValue = (chkWinPrintBill4.Checked ? "1" : "0");
                DbModule.UpdateAppSettings("roomDeptWinPrintBill", flagValue);

                flagValue = (chkPrint4.Checked ? "1" : "0");
                DbModule.UpdateAppSettings("roomDeptPrintContinously", flagValue);
                
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a plain-text receipt from the main bill page controls (txtPayment, txtEntryNo,
        /// g1, g12) into printOutDoc.prn in the configured printing-media folder, then starts
        /// pbat.bat to print it. Page layout comes from configuration, and captions and flags come
        /// from the registry table.
        /// </summary>
        private void btnDosPrintBill3_Click(object sender, EventArgs e)
        {//pmt
            // IBM and NORMAL are one-character prefixes written at the start of lines. IBM is used
            // for the company name, greetings and newArrival; NORMAL for every other line.
            String IBM = new String((char)(14), 1);
            String NORMAL = new String((char)(15), 1);
            String printData = "";
            String msg = "";
            String fmt = "a";
            string compName = "";
            string line2 = "";
            string line3 = "";
            string deptName = "";
            string billCaption = "";
            string particulars = "";
            String userName = "";
            String tmpStr = "";
            String greetings = "NA";
            String newArrival = "NA";
            String paramInfo = "";
            int widWrt = 0;
            int widPymt = 0;
            int paperWid = 0;
            int leftMarginPymt = 0;
            int j;
            int i;
            string showSexAgeInCash = "0", showInsuranceInCash = "0",
                showDiscountInCash = "0";
            bool showDoctorInPrint = false;            
            StreamWriter streamWriter = null;           
            FileStream filestream = null;            
            DataGridViewRow lRow;
            int linesBetweenHeaderBody = 0, printHeader = 0;
            float totalInsurance = 0, lstPymt = 0;
            // Nothing is printed unless txtPayment parses above zero. A value that does not parse
            // throws here, outside the try blocks.
            if (float.Parse(txtPayment.Text) > 0)
            {
                try {
                    paramInfo = ConfigurationManager.AppSettings["printingMedia"]; 
                    // FileMode.Create truncates any earlier receipt. If the folder cannot be
                    // written, a message is shown (a shorter hint when the error mentions
                    // "privilege") and nothing is printed.
                    filestream = new FileStream(paramInfo+"printOutDoc.prn", FileMode.Create);
                    streamWriter = new StreamWriter(filestream);
                }
                catch (Exception ex) {
                    msg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                        MessageBox.Show((ex.ToString().Contains("privilege") ? msg : ex.Message.ToString() + " " + paramInfo + " [To Change this, See Printer Settings->Printing Media]"),
                           "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; 
                }
                try
                {
                    // Every layout setting must parse as an integer. A missing or non-numeric
                    // value throws into the empty catch below, so no receipt is printed and no
                    // message is shown.
                    paramInfo = ConfigurationManager.AppSettings["pullPaperDown"];
                    int rdef = int.Parse(paramInfo);
                    paramInfo = ConfigurationManager.AppSettings["pushPaperUp"];
                    int samepage = int.Parse(paramInfo);
                    paramInfo = ConfigurationManager.AppSettings["leftMarginPymt"];
                    leftMarginPymt = int.Parse(paramInfo);
                    paramInfo = ConfigurationManager.AppSettings["linesBetweenHeaderBody"];
                    // Only the part before the first ';' is used for linesBetweenHeaderBody and
                    // printHeader.
                    linesBetweenHeaderBody = int.Parse(paramInfo.Split(';')[0]);
                    paramInfo = ConfigurationManager.AppSettings["printHeader"];
                    printHeader = int.Parse(paramInfo.Split(';')[0]);
                    paramInfo = ConfigurationManager.AppSettings["paperWidthPymtDos"];
                    paperWid = int.Parse(paramInfo);
                    paramInfo = ConfigurationManager.AppSettings["paymentAmountWidthDos"];
                    widPymt = int.Parse(paramInfo);
                    
                    // One reused parameter reads several registry entries in turn by changing only
                    // its value.
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                    cmdR.Parameters[0].Value = "paymentDeptName";
                    deptName = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "paymentBillCaption";
                    billCaption = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "paymentParticulars";
                    particulars = cmdR.ExecuteScalar().ToString();

                    cmdR.Parameters[0].Value = "showInsuranceInCash";
                    showInsuranceInCash = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showSexAgeInCash";
                    showSexAgeInCash = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showDiscountInCash";
                    showDiscountInCash = cmdR.ExecuteScalar().ToString();                
                    cmdR.Parameters[0].Value = "showDoctorInPrint";
                    showDoctorInPrint = cmdR.ExecuteScalar().ToString().Equals("1");

                    userName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                    compName = DbModule.companyName;
                    line2 = DbModule.secondLine;
                    line3 = DbModule.thirdLine;

                    greetings = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='greetings'");
                    newArrival = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='newArrival'");
                    userName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                    // The escape sequence is written once for each unit of pullPaperDown; a value
                    // of 0 writes none.
                    for (j = 1; j <= rdef; j++)
                    {
                        streamWriter.WriteLine(new string((char)27, 1) + "j" + new string((char)72, 1));//<esc>j 30/216inch/300bytes
                    }
                    streamWriter.WriteLine("");
                    // Separator lines span the margin plus paper width, while text lines are
                    // indented by the margin instead.
                    printData = new string('-', leftMarginPymt + paperWid);
                    streamWriter.WriteLine(NORMAL + printData);
                    streamWriter.WriteLine(IBM + new string(' ', leftMarginPymt / 2) + CModule.acc(compName, paperWid / 2));
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + CModule.acc(line2, paperWid));
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + CModule.acc(line3, paperWid));
                    for (j = 1; j <= 1; j++)
                    {
                        streamWriter.WriteLine("");
                    }
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + CModule.acc(deptName, paperWid));
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + CModule.acc(billCaption, paperWid));
                    for (j = 1; j <= 2; j++)
                    {
                        streamWriter.WriteLine("");
                    }
                    if (showSexAgeInCash.Equals("1"))
                    {
                        // The patient line is padded or cut to paperWid/2 + 25 characters. Sex/age
                        // is added only when the registry flag is "1".
                        printData = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text + "   Sex/Age:" + lblGender.Text + "/" + lblDob.Text, paperWid / 2 + 25);
                    }
                    else
                    {
                        printData = CModule.Ljj("Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text, paperWid / 2 + 25);
                    }
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                    streamWriter.WriteLine("");
                    printData = CModule.Ljj("Department:" + lblCategory.Text, paperWid / 2) + CModule.rjj((showDoctorInPrint ? "Doctor:" : "") + lblDoctor.Text, paperWid / 2 - 5);
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                    streamWriter.WriteLine("");
                    printData = CModule.Ljj("Bill No:" + txtEntryNo.Text + "     Date:" + dtpDate.Text, leftMarginPymt + paperWid);
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                    printData = new string('-', leftMarginPymt + paperWid);
                    streamWriter.WriteLine(NORMAL + printData);
                    // With sender btnAdd the receipt gets an itemised table with a net-payable
                    // line. Any other sender gets a single "Amount Received" line.
                    if (sender == btnAdd)
                    {
                        // The registry flags can only be switched on here, never off. A discount
                        // in txtDiscount or the column 4 header turns the discount column on, and
                        // a positive column 5 header turns the insurance column on.
                        if (float.Parse(txtDiscount.Text) > 0 || float.Parse(g12.Columns[4].HeaderText) > 0)
                        {
                            showDiscountInCash = "1";
                        }
                        if (float.Parse(g12.Columns[5].HeaderText) > 0)
                        {
                            showInsuranceInCash = "1";
                        }
                        // fmt names the column set: "a" is amount only, "adb" adds discount and
                        // paid, "aib" adds insurance and paid, and "adib" has all four.
                        if (showDiscountInCash.Equals("1") && showInsuranceInCash.Equals("1"))
                        {
                            fmt = "adib";
                        }
                        else if (showDiscountInCash.Equals("1"))
                        {
                            fmt = "adb";
                        }
                        else if (showInsuranceInCash.Equals("1"))
                        {
                            fmt = "aib";
                        }
                        // The particulars column gets the width left after the amount columns and
                        // 5 spare characters. For example, with paperWid 80 and widPymt 10: "a"
                        // gives 65, "adb"/"aib" give 45, and "adib" gives 35.
                        if (fmt.Equals("a"))
                        {
                            widWrt = paperWid - (widPymt + 5);
                        }
                        else if (fmt.Equals("adb") || fmt.Equals("aib"))
                        {
                            widWrt = paperWid - (3 * widPymt + 5);
                        }
                        else if (fmt.Equals("adib"))
                        {
                            widWrt = paperWid - (4 * widPymt + 5);
                        }
                        if (fmt.Equals("a"))
                        {
                            printData = CModule.Ljj("Particulars", widWrt) + CModule.rjj("Amount", widPymt);
                        }
                        else if (fmt.Equals("adb"))
                        {
                            printData = CModule.Ljj("Particulars", widWrt)
                                + CModule.rjj("Amount", widPymt)
                                + CModule.rjj("Discount", widPymt)
                                + CModule.rjj("Paid", widPymt);
                        }
                        else if (fmt.Equals("adib"))
                        {
                            printData = CModule.Ljj("Particulars", widWrt)
                                + CModule.rjj("Amount", widPymt)
                                + CModule.rjj("Discount", widPymt)
                                + CModule.rjj("Insurance", widPymt)
                                + CModule.rjj("Paid", widPymt);
                        }
                        else if (fmt.Equals("aib"))
                        {
                            printData = CModule.Ljj("Particulars", widWrt)
                                + CModule.rjj("Amount", widPymt)
                                + CModule.rjj("Insurance", widPymt)
                                + CModule.rjj("Paid", widPymt);
                        }
                        streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                        printData = new string('-', leftMarginPymt + paperWid);
                        streamWriter.WriteLine(NORMAL + printData);                    
                        // RowCount - 1 skips the grid's new-row placeholder. Rows whose column 2
                        // contains "*" add their column 3 value to totalInsurance.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            lRow = g1.Rows[i];
                            if (lRow.Cells[2].Value.ToString().Contains("*"))
                                totalInsurance += float.Parse(lRow.Cells[3].Value.ToString());
                        }
                        // Net payable is the column 3 header minus the column 4 and column 5
                        // headers and totalInsurance. For example, 1000 - (100 + 200 + 50) gives
                        // 650.
                        lstPymt = float.Parse(g12.Columns[3].HeaderText) - (float.Parse(g12.Columns[4].HeaderText)
                            + float.Parse(g12.Columns[5].HeaderText) + totalInsurance);
                        if (fmt.Equals("a"))
                        {
                            printData =
                                CModule.Ljj(particulars, widWrt)
                            + CModule.rjj(g12.Columns[3].HeaderText, widPymt);
                        }
                        else if (fmt.Equals("adib"))
                        {
                            printData =
                                CModule.Ljj(particulars, widWrt) 
                            + CModule.rjj(g12.Columns[3].HeaderText, widPymt) 
                            + CModule.rjj(g12.Columns[4].HeaderText, widPymt) 
                            + CModule.rjj(g12.Columns[5].HeaderText, widPymt) 
                            + CModule.rjj(String.Format(fmtStr, totalInsurance), widPymt);
                        }
                        else if (fmt.Equals("aib"))
                        {
                            printData =
                                CModule.Ljj(particulars, widWrt)
                            + CModule.rjj(g12.Columns[3].HeaderText, widPymt) 
                            + CModule.rjj(g12.Columns[5].HeaderText, widPymt)
                            + CModule.rjj(String.Format(fmtStr, totalInsurance), widPymt);
                        }
                        else if (fmt.Equals("adb"))
                        {
                            printData =
                                CModule.Ljj(particulars, widWrt) 
                            + CModule.rjj(g12.Columns[3].HeaderText, widPymt) 
                            + CModule.rjj(g12.Columns[4].HeaderText, widPymt) 
                            + CModule.rjj(String.Format(fmtStr, totalInsurance), widPymt);
                        }
                        streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                        printData = new string('-', leftMarginPymt + paperWid);
                        streamWriter.WriteLine(NORMAL + printData);

                        streamWriter.WriteLine("");
                        // The net-payable line is centred across the full margin plus paper width.
                        printData = CModule.acc("NET PAYABLE:" + DbModule.gCurrency + " " + String.Format(fmtStr, lstPymt) + "/-", leftMarginPymt + paperWid);
                        streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                        streamWriter.WriteLine("");

                        tmpStr = "Current Payment:" + DbModule.gCurrency + " ";
                        // The discount appears in the payment line only when txtDiscount parses
                        // above zero. A non-numeric discount throws into the empty catch.
                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            printData = CModule.acc(tmpStr + string.Format(fmtStr, txtPayment.Text) + "/-   Discount:" + DbModule.gCurrency + " " + string.Format(fmtStr, txtDiscount.Text) + "/-  Balance:" + DbModule.gCurrency + " " + lblBalance.Text + "/-",
                                leftMarginPymt + paperWid);
                        }
                        else
                        {
                            printData = CModule.acc(tmpStr + string.Format(fmtStr, txtPayment.Text) + "/-     Balance:" + DbModule.gCurrency + " " + lblBalance.Text + "/-",
                                leftMarginPymt + paperWid);
                        }
                    }
                    else
                    {
                        streamWriter.WriteLine("");
                        tmpStr = "Amount Received:" + DbModule.gCurrency + " ";
                        if (float.Parse(txtDiscount.Text) > 0)
                        {
                            printData = CModule.acc(tmpStr + string.Format(fmtStr, txtPayment.Text) + "/-   Discount:" + DbModule.gCurrency + " " + string.Format(fmtStr, txtDiscount.Text) + "/-",
                                leftMarginPymt + paperWid);
                        }
                        else
                        {
                            printData = CModule.acc(tmpStr + string.Format(fmtStr, txtPayment.Text) + "/-",
                                leftMarginPymt + paperWid);
                        }
                    }
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);
                    streamWriter.WriteLine("");
                    streamWriter.WriteLine("");
                    streamWriter.WriteLine("");
                    // The signature caption is right-aligned within paperWid - 15 characters.
                    printData = CModule.rjj("Authorised Signatory [with Status & Seal]", paperWid-15);
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);

                    printData = new string('-', leftMarginPymt + paperWid);
                    streamWriter.WriteLine(NORMAL + printData);
                    printData = CModule.Ljj("E & OE  Clerk:" + userName + ",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), leftMarginPymt + paperWid);
                    streamWriter.WriteLine(NORMAL + new string(' ', leftMarginPymt) + printData);

                    // "NA" in the registry means the line is left out. Otherwise the text is
                    // centred in 46 characters on an IBM line.
                    if (greetings != "NA")
                    {
                        streamWriter.WriteLine(IBM + new string(' ', leftMarginPymt) + CModule.acc(greetings,46 ));
                        streamWriter.WriteLine("");
                    }
                    if (newArrival != "NA")
                    {
                        streamWriter.WriteLine(IBM + new string(' ', leftMarginPymt) + CModule.acc(newArrival, 46));
                        streamWriter.WriteLine("");
                    }
                    // The writer is closed before the batch file starts, so pbat.bat reads a fully
                    // flushed file. The finally block closes both streams again on every path.
                    streamWriter.Close();
                    Process.Start("pbat.bat");//batch file is used for printeing
                }
                catch (Exception ex) { 
                }
                finally {
                    streamWriter.Close();
                    filestream.Close();
                }

            }
        }

        /// <summary>
        /// Prints winPrintBill3 only when txtPayment3 is non-zero and btnWinPrintBill has a real
        /// selection, not "-Select One-". Preview is offered only for a direct click with
        /// print-with-save unchecked; any other sender prints straight away. Errors are swallowed.
        /// </summary>
        private void btnWinPrintBill3_Click(object sender, EventArgs e)
        {//pmt
            try
            {
                if (float.Parse(txtPayment3.Text) != 0 && !btnWinPrintBill.Tag.ToString().Equals("-Select One-"))
                {
                    if (sender == btnWinPrintBill3 && !chkPrint3.Checked)
                    {
                        if (MessageBox.Show("Print Preview?", "Receipt#:" + txtEntryNo3.Text,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question)
                            == DialogResult.Yes)
                        {
                            printPreviewDialog1.Document = winPrintBill3;
                            printPreviewDialog1.ShowDialog();
                        }
                        else
                        {
                            winPrintBill3.Print();
                        }


                    }
                    else
                    {
                        winPrintBill3.Print();
                    }
                }
            }
            catch (Exception ex) { }

        }
        /// <summary>
        /// Loads a saved register row back into the entry controls for Edit, Remove or reprint.
        /// Data rows only (the new-row placeholder is excluded) and only when column 9 parses to 9.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string[] sRs = null;
            string debitCredit = "";
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1 && int.Parse(g3.CurrentRow.Cells[9].Value.ToString()) == 9)
                {
                    // clickedId is set first, so it stays set even if a later cell throws into the
                    // empty catch.
                    clickedId = int.Parse(g3.CurrentRow.Cells[8].Value.ToString());
                    if (!g3.CurrentRow.Cells[1].Value.ToString().Equals(""))
                    {
                        // Each control is overwritten only when its cell is non-empty. An empty
                        // cell leaves the value from the previously shown entry in place.
                        dtpDate3.Text = g3.CurrentRow.Cells[1].Value.ToString();
                    }
                    if (!g3.CurrentRow.Cells[ct].Value.ToString().Equals(""))
                    {
                        nudTime3.Text = g3.CurrentRow.Cells[ct].Value.ToString();
                    }
                    // Column 2 holds a prefix and the entry number split by ':', for example
                    // "Paid:R12" gives "R12". A non-empty value without ':' throws at sRs[1] and
                    // the load stops there, with the buttons unchanged.
                    sRs = g3.CurrentRow.Cells[2].Value.ToString().Split(':');
                    if (!g3.CurrentRow.Cells[2].Value.ToString().Equals(""))
                    {
                        txtEntryNo3.Text = sRs[1];
                    }
                    debitCredit = g3.CurrentRow.Cells[3].Value.ToString();
                    // A "-" in the amount marks a refund: "-500" sets "*Refund" and txtPayment3
                    // becomes "500". btnOk3_Click uses that label to pick the account direction.
                    lblPayment3.Text = (debitCredit.Contains("-") ? "*Refund" : "*Payment");
                    if (!g3.CurrentRow.Cells[3].Value.ToString().Equals(""))
                    {
                        txtPayment3.Text = debitCredit.Replace("-","");
                    }
                    if (!g3.CurrentRow.Cells[4].Value.ToString().Equals(""))
                    {
                        txtDiscount3.Text = g3.CurrentRow.Cells[4].Value.ToString();
                    }
                   
                    if (!g3.CurrentRow.Cells[rk].Value.ToString().Equals(""))
                    {
                        txtRemarks3.Text = g3.CurrentRow.Cells[rk].Value.ToString();
                    }
                    if (!g3.CurrentRow.Cells[md].Value.ToString().Equals(""))
                    {
                        cmbMode3.Text = g3.CurrentRow.Cells[md].Value.ToString();
                    }
                    // Add is disabled so a loaded row can only be edited, removed or printed, not
                    // saved again as a new entry.
                    btnAdd3.Enabled = false;
                    btnEdit3.Enabled = true;
                    btnRemove3.Enabled = true;
                    btnWinPrintBill3.Enabled = true;
                    btnDosPrintBill3.Enabled = true;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Deletes one payment or refund after two confirmations. Register, journal and source rows
        /// are matched by the shared id from column 8 and deleted in one transaction. An error rolls
        /// them back and is shown, and the progress bar is not hidden here.
        /// </summary>
        private void btnRemove3_Click(object sender, EventArgs e)
        {
            // clickedId stays 0 until a row is clicked, as on the Charges page's Remove.
            if (clickedId == 0)
            {
                return;
            }
            // The progress bar is set to 25 before the prompts and to 175 after a successful
            // delete. Answering No leaves it visible at 25.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            String msg1 = "Remove Payment/Refund Entry:" + txtEntryNo3.Text;
            string cmdStr = "";
            SqlTransaction SqlTran = null;
            try
            {
                if (MessageBox.Show(msg1, "[Entry Removal!]", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show(msg1 + "\nAre you sure?", "[Entry Removal!]", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The three deletes run as one batch in a single command within one
                    // transaction, so a failure in any of them rolls back all three.
                    cmdStr = "delete from collectionregister where crId=@pSrcId"
                    + ";delete from journal where srcId=@pSrcId"
                    + ";delete from sources where srcId=@pSrcId;";
                    cmdT.CommandText = cmdStr;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = clickedId;
                    SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    cmdT.ExecuteNonQuery();
                    SqlTran.Commit();

                    mainPgbar.Value = 175;
                    MessageBox.Show("OK, Removed..", "[Entry Removal!]", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                    // clickedId still holds the removed id, but with Edit and Remove disabled only
                    // a new row click can use an id again.
                    btnEdit3.Enabled = false;
                    btnRemove3.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Rollback is attempted only when a transaction was started and is still attached
                // to its connection.
                if (SqlTran != null && SqlTran.Connection != null)
                    SqlTran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clamps dtpDate into the allowed window. The cutoff date is checked first, then the
        /// financial-year start, then the year's last day, which is one day before beginFinYear
        /// plus one year.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CModule.cutoffdate.CompareTo(dtpDate.Value) > 0)
                {
                    // Setting Text raises ValueChanged again; the date is then inside the window,
                    // so the second pass changes nothing.
                    dtpDate.Text = CModule.cutoffdate.ToShortDateString();
                }
                else if (CModule.beginFinYear.CompareTo(dtpDate.Value) > 0)
                {
                    dtpDate.Text = CModule.beginFinYear.ToShortDateString();
                }
                else
                {
                    // For a year that starts on the 1st of a month, ldt is the last day of the
                    // month before that same month in the next year.
                    DateTime ndt = CModule.beginFinYear.AddYears(1);
                    DateTime ldt = ndt.AddDays(-1);

                    if (ldt.CompareTo(dtpDate.Value) < 0)
                    {
                        dtpDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
