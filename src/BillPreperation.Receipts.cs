/*
 * Builds and prints payment receipts and loads saved receipts back into the billing form.
 * printReciept reads the current receipt fields and writes them as a text file under the
 * configured printingMedia folder. btnSearchReciept_Click looks up a receipt by its entry number
 * and fills the payment fields. It then takes the patient number and calls
 * btnSearchPatientNo_Click, while fillPatientDetails fills the patient labels from the database.
 * The database methods share the form's cmdR command and clear its parameters before each call.
 * clearControls and the oldEntryNo field make sure a search runs only when the entry number has
 * really changed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

namespace Welsaren
{
    public partial class BillPreperation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the receipt shown on screen to printOutDoc.prn under the printingMedia folder. It
        /// reads txtEntryNo, dtpDate, the patient labels, the totals, the discount and the payment.
        /// Nothing is sent to a printer directly; only the file is written.
        /// </summary>
        private void printReciept()
        {
            // The character codes 14 and 15 start the header and detail lines. The company name
            // line uses 14 and the later lines use 15.
            string specialChars = new string((char)14, 1);
            string specialChars2 = new string((char)15, 1);
            string companyName = "";
            string secondLine = "";
            string address = "";
            string printingMedia = "";
            int feedLines = 0;

            printingMedia = ConfigurationManager.AppSettings["printingMedia"];
            // The line count comes from the registry row 'pullPaperDown'. int.Parse throws before
            // the file is opened if the value is missing or not numeric.
            feedLines = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='pullPaperDown'"));

            // FileMode.Create truncates any earlier printOutDoc.prn, so each receipt replaces the
            // previous one.
            FileStream fs = new FileStream(printingMedia + "printOutDoc.prn", FileMode.Create);
            companyName = DbModule.companyName;
            secondLine = DbModule.secondLine;
            address = DbModule.thirdLine;


            StreamWriter strw = new StreamWriter(fs);
            string strg = "";

            float dues=0;


            // Writes the escape character (27), then 'j', then char 72, once per line; feedLines
            // of 0 writes none.
            for (int i = 1; i <= feedLines; i++)
            {
                strw.WriteLine(new string((char)27, 1) + "j" + new string((char)72, 1));
            }
            // Each header line is prefixed with DbModule2.spc of half its own length. The company
            // name passes 30 as the second argument, and the other lines pass 60.
            strw.WriteLine(specialChars + DbModule2.spc(companyName.Length / 2, 30) + companyName);
            strw.WriteLine(specialChars2 + DbModule2.spc(secondLine.Length / 2, 60) + secondLine);
            strw.WriteLine(specialChars2 + DbModule2.spc(address.Length / 2, 60) + address);

            strw.WriteLine("");
            strg = "RECIEPT";
            strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);
            strg = "-------";
            strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);
            strw.WriteLine("");
            
            // From here on, any parse or formatting error stops the receipt body at that point.
            // The finally block still closes the file, so it keeps whatever lines were already
            // written.
            try
            {

                strg = "Reciept No:" + txtEntryNo.Text +
                    DbModule2.spc(txtDemandTotal.Text.Length + 4, 40) +
                    "Reciept Date:" + dtpDate.Value;
                strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);
                strg = "Patient No:" + txtPatientNo.Text.Trim() +
                    DbModule2.spc(txtPatientNo.Text.Length , 20) +
                    "Patient:" + DbModule2.spc(lblPatient.Text.Length, 30) + lblPatient.Text;
                strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);

                strw.WriteLine();
                strg = "------------------------------------------------------------------------------";
                strw.WriteLine("");
                strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);
                
                // The three totals are copied as text from the form without reformatting, so they
                // print exactly as displayed.
                strg =  "Total Demanded:" + txtDemandTotal.Text +
                        DbModule2.spc(txtDemandTotal.Text.Length + 4, 15) +
                        "Total Collected:" + txtCreditTotal.Text +
                        DbModule2.spc(txtCreditTotal.Text.Length + 4, 15) +
                        "Total Balance:" + lblBalanceTotal.Text;
                strw.WriteLine(DbModule2.spc(strg.Length / 2, 60) + strg);
                
                string disStr = "";
                // The test is an exact text match, so only "" or "0.000" skip the discount. A
                // discount of "0.00" still prints "Discount:" with a formatted zero.
                if (txtDiscount.Text != "" && txtDiscount.Text != "0.000")
                {
                    disStr = "Discount:" + DbModule2.spc(txtDiscount.Text.Length,ct-3) +
                        String.Format(fmtStr, float.Parse(txtDiscount.Text));
                }
                else
                {
                    // With no discount, the line starts with the string from DbModule2.spc(0, md +
                    // 7) instead of the discount text.
                    disStr = DbModule2.spc(0, md + 7);
                }
                // The amount left due is the balance minus this payment. For example, a balance of
                // 500.00 and a payment of 300.00 gives dues of 200, which is printed through
                // fmtStr.
                dues = (float.Parse(lblBalance.Text) - float.Parse(txtPayment.Text));

                strw.WriteLine("");
                strg = disStr +
                    DbModule2.spc(0, ct) +
                    "Payment:" + DbModule2.spc(String.Format(fmtStr, float.Parse(txtPayment.Text)).Length,md-2) +
                    String.Format(fmtStr, float.Parse(txtPayment.Text)) +
                    DbModule2.spc(0,md-2) + "Balance:" + DbModule2.spc(dues.ToString().Length + 4,md-2) + String.Format(fmtStr, dues);

                strw.WriteLine(specialChars2 + DbModule2.spc(strg.Length / 2, 60) + strg);
                
                strw.WriteLine("");
                strg = "------------------------------------------------------------------------------";
                strw.WriteLine(specialChars2 + DbModule2.spc(strg.Length / 2, 60) + strg);

            }
            catch (Exception e1)
            {
            }
            finally
            {
                // Closing the writer flushes its buffered text into fs before the stream itself is
                // closed.
                strw.Close();
                fs.Close();
            }
        }




        /// <summary>
        /// Fills the patient labels for patientId and returns the patient's statusId. It returns 0
        /// when no row is found or when any step throws. The registry entry "ShowPinOrPbNo"
        /// supplies the label text placed before the pin and mobile lines.
        /// </summary>
        private int fillPatientDetails(int patientId, string ipNo)
        {
            SqlDataReader cmdReader = null;
            string adress = "";
            string pinStr = "";
            int statusId = 0;
            try
            {
                // cmdR is shared with the other database methods, so its command text and
                // parameters are replaced before every call.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "ShowPinOrPbNo";
                // If the registry lookup returns null, ToString throws. The method then returns 0
                // and leaves every label unchanged.
                pinStr = cmdR.ExecuteScalar().ToString();


                cmdR.CommandText = "select_patientDetails_on_patientId";

                cmdR.Parameters.Clear();

                cmdR.Parameters.Add("@pPatientId", SqlDbType.VarChar, md).Value = patientId;
                cmdReader = cmdR.ExecuteReader();

                if (cmdReader.Read())
                {
                    lblPatient.Text = cmdReader["patient"].ToString();
                    lblDob.Text = cmdReader["age"].ToString();
                    lblGender.Text = cmdReader["sex"].ToString().Trim();
                    if (cmdReader["guardian"]!= DBNull.Value)
                    {
                        lblGuardian.Text = cmdReader["guardian"].ToString();
                    }
                    else
                    {
                        lblGuardian.Text = "";
                    }
                    if (cmdReader["category"] != DBNull.Value)
                    {
                        lblCategory.Text = cmdReader["category"].ToString();
                    }
                    else
                    {
                        lblCategory.Text = "NA";
                    }
                    // The address is built in order: adress, place, city, country, pin, mobileNo.
                    // Each missing part adds "NA," instead. For example, "12 Main" with no place
                    // gives "12 Main, NA," before the city is added.
                    if (cmdReader["adress"] != DBNull.Value)
                    {
                        adress = adress + cmdReader["adress"].ToString() + ", ";
                    }
                    else
                    {
                        adress=adress+"NA,";
                    }
                    if (cmdReader["place"] != DBNull.Value)
                    {
                        adress = adress + cmdReader["place"].ToString();
                    }
                    else
                    {
                        adress = adress + "NA,";
                    }
                    if (cmdReader["city"] != DBNull.Value)
                    {
                        adress = adress + cmdReader["city"].ToString();
                    }
                    else
                    {
                        adress = adress + "NA,";
                    }
                    if (cmdReader["country"] != DBNull.Value)
                    {
                        adress = adress + cmdReader["country"].ToString();
                    }
                    else
                    {
                        adress = adress + "NA,";
                    }
                    if (cmdReader["pin"] != DBNull.Value)
                    {
                        // A present pin or mobile number starts a new line, which becomes a line
                        // break in lblAddress.
                        adress = adress + "\n" + pinStr+":" + cmdReader["pin"].ToString();
                    }
                    else
                    {
                        adress = adress + pinStr+": NA,";
                    }
                    if (cmdReader["mobileNo"] != DBNull.Value)
                    {
                        adress = adress + "\n" + pinStr+":" + cmdReader["mobileNo"].ToString();
                    }
                    else
                    {
                        adress = adress + pinStr+": NA,";
                    }
                    
                    lblAddress.Text = adress;
                    lblDoctor.Text = cmdReader["employee"].ToString();

                    // Only status 49 shows a date. It uses the first nine characters of
                    // statusDate, so that text must be at least nine characters long.
                    if (int.Parse(cmdReader["statusId"].ToString()) == 49)
                    {
                        lblDischargeDate.Text =
                        cmdReader["statusDate"].ToString().Substring(0, 9);
                    }
                    else
                    {
                        lblDischargeDate.Text = "NA";
                    }
                    statusId = int.Parse(cmdReader["statusId"].ToString());
                    lblStatus.Text = cmdReader["fstatus"].ToString();
                }
                // Closes the reader on the normal path. The finally block also covers the
                // exception path, and closing an already closed SqlDataReader has no effect.
                cmdReader.Close();
            }
            catch (Exception e1)
            {
            }
            finally
            {
                if (cmdReader != null)
                {
                    cmdReader.Close();
                }
            }
            return statusId;
        }

        /// <summary>
        /// Resets parts of the form picked by four independent flags. Whatever the flags are, it
        /// always turns the room-detail colours back to black and sets printWithSave to false.
        /// </summary>
        private void clearControls(bool clearPatientDetails, 
                                    bool clearPaymentDetails, 
                                    bool resetRefNo, 
                                    bool clearBill)
        {
            try
            {
                if (clearPatientDetails == true)
                {
                    lblPatient.Text = "";
                    lblAddress.Text = "";
                    lblDob.Text = "";
                    lblDischargeDate.Text = "";
                    lblGender.Text = "";
                    lblGuardian.Text = "";
                    lblDoctor.Text = "";

                    txtRoomDetails.Text = "";
                    txtFrom.Text = "";
                    txtTo.Text = "";
                    lblRent.Text = "";

                    txtDemandTotal.Text = "0.00";
                    txtCreditTotal.Text = "0.00";
                    lblBalanceTotal.Text = "0.00";

                    // Unbinding the grid and disabling the report buttons stops a report from
                    // being printed for a patient who has been cleared.
                    g1.DataSource = null;
                    btnWinPrintReport.Enabled = false;
                    btnPritPdfReport.Enabled = false;

                }
                if (clearPaymentDetails == true)
                {
                    
                    txtDiscount.Text = "0.00";
                    lblBalance.Text = "0.00";
                    txtPayment.Text = "0.00";
                    txtRemarks.Text = "";
                    txtTransactionNo.Text = ""; 
                    // oldPaid keeps the amount of a loaded receipt, so it must go back to 0 when
                    // payment details are cleared.
                    oldPaid = 0;
                    cmbPaymentMode.Text = "CASH";
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;

                    btnWinPrintBill.Enabled = false;
                    btnDosPrintBill.Enabled = false;
                }
                if (resetRefNo == true)
                {
                    // A new receipt number is fetched for the login location. oldEntryNo is set to
                    // match it, so neither txtEntryNo_Leave nor btnSearchReciept_Click treats the
                    // number as a changed entry to look up.
                    txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                    oldEntryNo = txtEntryNo.Text.Trim();
                }
                if (clearBill == true)
                {
                    txtSlno.Text = "";
                    txtParticulars.Text = "";
                    txtAmount1.Text ="0.00";
                    txtDiscount1.Text = "0.00";
                    txtInsurance.Text = "0.00";
                    txtBalance.Text = "0.00";
                    lblPatientName.Text = "";

                }
                grpRoomDetails.ForeColor = Color.Black;
                lblRent.ForeColor = Color.Black;
                txtRoomDetails.ForeColor = Color.Black;
                txtFrom.ForeColor = Color.Black;
                txtTo.ForeColor = Color.Black;
                printWithSave = false;
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// A search runs only when the entry number differs from the last one seen and a previous
        /// number exists. An empty oldEntryNo therefore suppresses the first search.
        /// </summary>
        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
               
                if (oldEntryNo.Equals(txtEntryNo.Text.Trim())==false && oldEntryNo.Equals("")==false)
                {
                    btnSearchReciept_Click(sender, e);
                }
                    
                oldEntryNo = txtEntryNo.Text.Trim();


            }
            catch (Exception e1)
            {
            }
        }

     

        /// <summary>
        /// Enter moves focus to the patient search button. Only digits, letters, backspace (8) and
        /// '/' reach the box. Enter itself is also marked handled, because it is neither a digit
        /// nor a letter.
        /// </summary>
        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btnSearchPatientNo.Focus();
            }
            if (char.IsDigit(e.KeyChar) == false && 
                char.IsLetter(e.KeyChar)==false  && 
                e.KeyChar != (char)08 &&
                e.KeyChar != (char)'/')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads a saved receipt by its entry number. It skips the lookup when the number is blank
        /// or equals oldEntryNo, and it always records the current number as oldEntryNo at the end.
        /// </summary>
        private void btnSearchReciept_Click(object sender, EventArgs e)
        {
            SqlDataReader cmdReader = null;
            int patientId = 0;
            float amount = 0;
            string mode = "";
            string branch = "";
            string transNo = "";
            string chequeDate = "";
            string ownBank = "";
            string amtBank = "";
            string ownChgBank = "";
            
            if (oldEntryNo != txtEntryNo.Text && txtEntryNo.Text.Trim().Equals("") == false)
            {
                entryNo = txtEntryNo.Text.Trim();
                try
                {
                    // This clears patient and payment fields but keeps the typed entry number, so
                    // the lookup below can still read it.
                    clearControls(true, true, false, false);
                    cmdR.CommandText = "get_PaymentDetails_Collectionregister_on_entryNo_typeId";
                    cmdR.Parameters.Clear();

                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdReader = cmdR.ExecuteReader();
                    if (cmdReader.Read())
                    {
                        patientId = int.Parse(cmdReader["patientId"].ToString());                      
                        dtpDate.Value = DateTime.Parse(cmdReader["collectionDate"].ToString());
                        mode = cmdReader["paymentMode"].ToString();                        
                        txtRemarks.Text = (cmdReader["remarks"].ToString().Equals("NA") == false) ? cmdReader["remarks"].ToString() : "";
                        txtDiscount.Text = String.Format(fmtStr, float.Parse(cmdReader["discount"].ToString()));
                        txtPayment.Text = String.Format(fmtStr, float.Parse(cmdReader["amount"].ToString()));
                        // The balance is lblBalanceTotal minus the stored discount, using whatever
                        // lblBalanceTotal holds at this moment.
                        lblBalance.Text = String.Format(fmtStr, float.Parse(lblBalanceTotal.Text) - float.Parse(txtDiscount.Text));
                        if (!mode.Equals("CASH"))
                        {
                            branch = cmdReader["cheqDdBank"].ToString();
                            transNo = cmdReader["cheqDdNo"].ToString();
                            chequeDate = cmdReader["cheqDdDate"].ToString();
                            amtBank = cmdReader["cheqDdAmount"].ToString();
                            ownBank = cmdReader["companyBank"].ToString();
                            ownChgBank = cmdReader["partyCharges"].ToString();
                        }
                        // oldPaid records the stored payment before any edit, and amount keeps a
                        // copy to restore after the patient search.
                        oldPaid = float.Parse(txtPayment.Text);
                        amount = float.Parse(txtPayment.Text);
                    }
                    cmdReader.Close();
                }
                catch (Exception e1)
                {
                }
                // The second block runs even if the read failed. patientId then stays 0, so
                // nothing further happens.
                try
                {
                    if (patientId > 0)
                    {
                        txtPatientNo.Text = DbModule.getSingleFieldT("patients", "patientNo", "patientId="+patientId);
                        // The patient search runs with the same sender and arguments. Payment and
                        // entry number are written again after it returns, so the loaded receipt's
                        // values are the ones left on screen.
                        btnSearchPatientNo_Click(sender, e);
                        txtPayment.Text = amount.ToString();
                        txtEntryNo.Text = entryNo;
                        // patientId is already known to be positive here, so a found receipt
                        // always switches the buttons to edit, remove and print mode.
                        if (patientId > 0)
                        {
                            btnDosPrintBill.Enabled = true;
                            btnWinPrintBill.Enabled = true;
                            btnAdd.Enabled = false;
                            btnEdit.Enabled = true;
                            btnRemove.Enabled = true;
                        }
                        if (!mode.Equals("CASH"))
                        {
                            cmbPaymentMode.Text   = mode;
                            cmbBranch.Text        = branch;
                            txtTransactionNo.Text = transNo;
                            dtpChequeDate.Text    = chequeDate;
                            cmbBank.Text          = ownBank;
                            txtAmount.Text        = amtBank;
                            txtOwnCharges.Text    = ownChgBank;
                            txtBankCharges2.Text  = ownChgBank;
                            // The non-cash total is the bank amount minus the party charges. For
                            // example, 1000 minus 25 gives 975.00 through fmtStr.
                            txtTotal.Text = String.Format(fmtStr,float.Parse(amtBank) - float.Parse(ownChgBank));
                            gpbNonCash.Visible = true;
                        }
                    }
                }
                catch (Exception e1)
                {
                }
            }
            oldEntryNo = txtEntryNo.Text.Trim();
        }

        
        /// <summary>
        /// Prints the bill only when the payment is above 0 and the print button's Tag is not
        /// "-Select One-". The preview prompt appears only for a click on btnWinPrintBill while
        /// chkPrint is unchecked; any other sender, or a checked chkPrint, prints straight away.
        /// </summary>
        private void btnPrintBillWin_Click(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(txtPayment.Text) > 0 && !btnWinPrintBill.Tag.ToString().Equals("-Select One-"))
                {

                    if (sender == btnWinPrintBill && (chkPrint.Checked == false))
                    {
                        DialogResult res = MessageBox.Show("Print Preview?", "Receipt#:" + txtEntryNo.Text,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            // Assigning winPrintBill to the preview dialog renders the same
                            // PrintDocument on screen instead of sending it to the printer.
                            printPreviewDialog1.Document = winPrintBill;
                            printPreviewDialog1.ShowDialog();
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
            catch (Exception e1)
            {
            }
        }
    }
}
