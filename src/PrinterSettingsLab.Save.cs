/*
 * Saves the lab and bill print settings entered on this form, gives help text and handles closing
 * the form. The OK handler reads every control, replaces some blank inputs with defaults, and
 * packs multi-part values into ';'-joined strings. It writes each value under a named key through
 * DbModule.UpdateAppSettings or through the shared cmdW command, all after opening a transaction
 * on DbModule.con. When DOS-to-USB printing is ticked, it checks the share name and rewrites small
 * batch files. The KeyPress and Leave handlers limit what the numeric boxes accept and fill some
 * blank boxes before saving. The close handler frees this form's slot in CModule.displayorder.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;


namespace Welsaren
{
    public partial class PrinterSettingsLab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves every setting and commits once at the end, or rolls back if any step throws or the
        /// share name fails its check. cmdW and the fields oldprintingMedia, oldPrinterPort and
        /// oldShareName must already be set up before this runs, because the code reads them
        /// without checking them.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {

            // One scratch string holds the value being saved for each key in turn and is
            // overwritten before every write.
            string data = "";
            // The only check made before anything is written: without a printing media the handler
            // returns before a transaction is opened, so nothing is started and nothing needs to
            // be undone.
            if (cmbPrintingMedia.Text.Equals(""))
            {
                MessageBox.Show("Select a Hard Disk drive except C Drive/Windows Drive", "Printing Media Missing !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // The transaction is opened on the shared connection and attached to cmdW, so every
            // cmdW.ExecuteNonQuery below runs inside it. After this line the handler always
            // reaches either Commit or Rollback.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {

                data = txtDfExternalDrName.Text;
                DbModule.UpdateAppSettings("dfExternalDrName", data);
                data = txtPullPaperDown.Text;
                // A blank box is stored as the default "1", so this key is never saved empty. Keys
                // such as dfExternalDrName above are saved exactly as typed, blank included.
                DbModule.UpdateAppSettings("pullPaperDown", data.Equals("") ? "1" : data);
                data = txtPushPaperUp.Text;
                DbModule.UpdateAppSettings("pushPaperUp", data.Equals("") ? "1" : data);
                /////Bill
                data = txtLeftMargin.Text;
                DbModule.UpdateAppSettings("leftMargin", data.Equals("") ? "1" : data);
                data = txtLeftMargin.Text;
                DbModule.UpdateAppSettings("leftMargin", data.Equals("") ? "1" : data);
                // Two boxes are joined into one value, for example "2" and "3" give "2;3". Two
                // blank boxes give just ";".
                data = txtLinesBetweenHeaderBody.Text + ";" + txtLinesBetweenHeaderBody2.Text;
                DbModule.UpdateAppSettings("linesBetweenHeaderBody", data);
                data = txtPaperWidth.Text;
                // Blank width boxes fall back to fixed defaults: paperWidth "120", amountWidth
                // "10".
                DbModule.UpdateAppSettings("paperWidth", data.Equals("") ? "120" : data);
                data = txtAmountWidth.Text;
                DbModule.UpdateAppSettings("amountWidth", data.Equals("") ? "10" : data);
                /////lab word print settings
                data = txtlabDeptName.Text;
                DbModule.UpdateAppSettings("labDeptName", data);
                // Caption and bill-number caption are kept in one key, separated by ';', in that
                // order.
                data = txtBillCaption.Text + ";" + txtBillNoCaption.Text;
                DbModule.UpdateAppSettings("labBillCaption", data);

                data = txtLeftMarginLab.Text;
                // The lab page defaults differ from the bill ones: left margin "5", width "780",
                // amount width "50", top margin "50".
                DbModule.UpdateAppSettings("leftMarginLab", data.Equals("") ? "5" : data);
                data = txtPaperWidthLab.Text;
                DbModule.UpdateAppSettings("paperWidthLab", data.Equals("") ? "780" : data);
                data = txtAmountWidthLab.Text;
                DbModule.UpdateAppSettings("amountWidthLab", data.Equals("") ? "50" : data);
                data = txtTopMarginLab.Text;
                DbModule.UpdateAppSettings("topMarginLab", data.Equals("") ? "50" : data);
                // Same two-part ';' form as linesBetweenHeaderBody, here for the lines printed
                // before the patient block.
                data = txtLinesB4PatientLab.Text + ";" + txtLinesB4PatientLab2.Text;
                DbModule.UpdateAppSettings("linesBeforePatientLab", data);
                data = txtLinesInPatient2ReferenceLab.Text;
                DbModule.UpdateAppSettings("linesInPatient2ReferenceLab", data.Equals("") ? "1" : data);
                data = txtLinesInRef2GroupNameLab.Text;
                DbModule.UpdateAppSettings("linesInReference2GroupNameLab", data.Equals("") ? "1" : data);
                data = txtReportSignByName.Text;
                DbModule.UpdateAppSettings("reportSignedbyNameLab", data);
                data = txtReportSignByLT.Text;
                DbModule.UpdateAppSettings("reportSignedbyLab", data);
                data = txtReportSignedbyName2Lab.Text;
                DbModule.UpdateAppSettings("reportSignedbyName2Lab", data);
                data = txtReportEoeMsgLab.Text;
                DbModule.UpdateAppSettings("reportEoeMsgLab", data);
                data = txtSpaceBetweenItemsLab.Text;
                DbModule.UpdateAppSettings("spaceBetweenItemsLab", data.Equals("") ? "1" :data);
                
                data = txtCol1WidthLab.Text;
                // Each of the four lab column widths falls back to "10" when its box is blank.
                DbModule.UpdateAppSettings("col1WidthLab", data.Equals("") ? "10":data);
                data = txtCol2WidthLab.Text;
                DbModule.UpdateAppSettings("col2WidthLab", data.Equals("")?"10":data);
                data = txtCol3WidthLab.Text;
                DbModule.UpdateAppSettings("col3WidthLab", data.Equals("") ? "10" : data);
                data = txtCol4WidthLab.Text;
                DbModule.UpdateAppSettings("col4WidthLab", data.Equals("") ? "10" : data);
                data = txtLabReportCaption.Text;
                DbModule.UpdateAppSettings("labReportCaption", data);
                data = cmbFontName.Text;
                DbModule.UpdateAppSettings("winFontNameLab", data);
                data = txtCustomerLogoPosition.Text;
                DbModule.UpdateAppSettings("customerLogoPosition", data);
                data = txtLabDefaultAge.Text;
                DbModule.UpdateAppSettings("labDefaultAge", data.Equals("") ? "10" : data);

                // These font sizes and line counts are saved exactly as typed, with no default. A
                // blank box here stores an empty value, unless txtValueLeave has already put "0"
                // into it.
                DbModule.UpdateAppSettings("reportContentSize", txtReportContentSize.Text);
                DbModule.UpdateAppSettings("colHeaderFontSize", txtColHeaderFontSize.Text );
                DbModule.UpdateAppSettings("labLinesb4Remarks", txtLabLinesb4Remarks.Text);
                DbModule.UpdateAppSettings("labLinesb4Signedby", txtLabLinesb4Signedby.Text);

                DbModule.UpdateAppSettings("winCompanyFontSizeLab", txtCompanyFontSize.Text);
                DbModule.UpdateAppSettings("winTestGroupFontSizeLab", txtWinTestGroupFontSizeLab.Text);
                DbModule.UpdateAppSettings("winContentFontSizeLab", txtWinContentFontSizeLab.Text);
                DbModule.UpdateAppSettings("winCaptionFontSizeLab",txtWinCaptionFontSizeLab.Text);
                // Check boxes are stored as "1" for ticked and "0" for not ticked. The same form
                // is used for every flag below.
                data = chkLabShowGroupResultDate2Line.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("labShowGroupResultDate2Line", data);

                // Two header flags share one key, for example first ticked and second not gives
                // "1;0".
                data = (chkPrintHeader.Checked ? "1" : "0") +";" + (chkPrintHeader2.Checked ? "1" : "0");
                DbModule.UpdateAppSettings("printHeader", data);
                 data = chkShowSelfInLab.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("showSelfInLab", data);
                 data = chkShowRemarks.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("showRemarks", data);
                 data = chkShowTakenBy.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("showTakenBy", data);
                 // Holds the flag plus the character used for vertical lines. Ticked with "|"
                 // gives "1;|". Unticked with a blank box gives "0;NA", so the second part is
                 // never empty.
                 data = (chkshowVerticalLines.Checked ? "1" : "0") + ";" + (txtVerticalChar.Text.Equals("")?"NA":txtVerticalChar.Text);
                 DbModule.UpdateAppSettings("showLabReportVerticalLines", data);
                 data = chkReportContentBold.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("reportContentBold", data);
                 data = chkLabPrintContinously.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("labPrintContinously", data);
                 data = chkLabWinPrintBill.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("labWinPrintBill", data);
                 data = chkLabWinPrintReport.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("labWinPrintReport", data);

                 data = chkShowDeptInLab.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("showDeptInLab", data);
                 data = chkLabShowHzLinesPdf.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("labShowHzLinesPdf", data);
                 data = chkShowCustomerLogo.Checked ? "1" : "0";
                 DbModule.UpdateAppSettings("showCustomerLogo", data);


                 // Search scope as one letter: "O" whenever chkOp is ticked. Otherwise "I" if
                 // chkIp is ticked, and "E" when neither is.
                 data = "O";
                 if (!chkOp.Checked) data = chkIp.Checked ? "I" : "E";
                 DbModule.UpdateAppSettings("patientSearchEIO", data);


                 // From here on, settings go through cmdW with CommandText "update_entryValue" and
                 // two VarChar parameters, the entry name and its value. The parameters are
                 // created once and then reused: each block below only overwrites the two values
                 // and executes again.
                 cmdW.CommandText = "update_entryValue";
                 cmdW.Parameters.Clear();
                 cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                 cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar);
                 cmdW.Parameters[0].Value = "serviceLabPatient";
                 // Three captions joined by ';', for example "Name;No;1", from the patient-name,
                 // patient-number and line-after-dept boxes.
                 data = txtPatientNameCap.Text + ";" + txtPatientNoCap.Text + ";" + txtLineAfterDept.Text;
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();

                 data = chkshowLabReportPatientNo.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "showLabReportPatientNo";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkshowInsuranceInLab.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "showInsuranceInLab";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 // Picks one value from the three sex/age boxes in priority order. chkShowSexAge1
                 // gives "1" even if the others are ticked, then chkShowSexAge2 gives "2", and
                 // anything else leaves "0".
                 data = "0";
                 if (chkShowSexAge1.Checked) data = "1";
                 else if (chkShowSexAge2.Checked) data = "2";
                 else if (chkShowSexAge.Checked) data = "0";
                 cmdW.Parameters[0].Value = "showSexAgeInLab";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkPrintResultItemOnlyLab.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "printResultItemOnlyLab";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkPrintLabSampleTime.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "printLabSampleTime";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkPrintLabReportOnOk.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "printLabReportOnOk";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 // The flag followed by the doctor and particulars captions, for example
                 // "1;Dr.;Particulars". A caption left blank leaves an empty field between the
                 // separators.
                 data = (chkShowDoctorInPrint.Checked ? "1" : "0") + ";" + txtDrCap.Text + ";" + txtParticularsCap.Text ;
                 cmdW.Parameters[0].Value = "showDoctorInPrint";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkSeperateRateInGroupTest.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "seperateRateInGroupTest";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkDetailedBillPrint.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "detailedBillPrint";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkLabPrintPaidBalance.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "labPrintPaidBalance";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkLabNormalValueEditable.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "labNormalValueEditable";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 data = chkSeperateRateInBillPrint.Checked ? "1" : "0";
                 cmdW.Parameters[0].Value = "seperateRateInBillPrint";
                 cmdW.Parameters[1].Value = data;
                 cmdW.ExecuteNonQuery();
                 cmdW.Parameters[0].Value = "labNetTotalCap";
                 cmdW.Parameters[1].Value = txtLabNetTotalCap.Text;
                 cmdW.ExecuteNonQuery();


                /// /////////border
                data = "0";
                // Border style 0, 1 or 2 from the option buttons, with "0" when neither optBorder1
                // nor optBorder2 is selected.
                if (optBorder1.Checked) data = "1";
                else if (optBorder2.Checked) data = "2";
                cmdW.Parameters[0].Value = "showBorderLabReport";
                cmdW.Parameters[1].Value = data;
                cmdW.ExecuteNonQuery();
                // The border-2 margins are saved as typed. Their Leave handler puts "2" into any
                // of these boxes left blank, so they are normally filled.
                cmdW.Parameters[0].Value = "border2TopMarginLabReport";
                cmdW.Parameters[1].Value = txtBorder2TopMargin.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "border2BottomLabReport";
                cmdW.Parameters[1].Value = txtBorder2BottomMargin.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "border2LeftMarginLabReport";
                cmdW.Parameters[1].Value = txtBorder2LeftMargin.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "fixedLinesLab";
                cmdW.Parameters[1].Value = txtFixedLinesLab.Text;
                cmdW.ExecuteNonQuery();

                // Eighteen ';'-separated fields in the order of the trailing comment, with the
                // last two always "0". With every box blank and every check box clear the value is
                // "0;20;0;0;;;;;10;50;150;160;450;550;560;0;0;0". The four colour fields stay
                // empty because the combo text is used with no default.
                data = (chkNoColumHead.Checked?"1":"0")+";"+(txtBodyY.Text.Equals("")?"20":txtBodyY.Text) + ";" + (chkPrintSlNo.Checked ? "1" : "0")
                    +";"+ (chkShowAddress.Checked ? "1" : "0")+";"+ cmbCompColor.Text + ";"+ cmb2ndLineColor.Text +";"+cmbCapColor.Text+";"+cmbTgColor.Text+";" + (txt2ndLineSize.Text.Equals("")?"10":txt2ndLineSize.Text)
                    + ";" + (txtCol.Text.Equals("")?"50":txtCol.Text)
                    + ";" + (txtCol2.Text.Equals("") ? "150" : txtCol2.Text)
                    + ";" + (txtCol3.Text.Equals("") ? "160" : txtCol3.Text)
                    + ";" + (txtCol4.Text.Equals("") ? "450" : txtCol4.Text)
                    + ";" + (txtCol5.Text.Equals("") ? "550" : txtCol5.Text)
                    + ";" + (txtCol6.Text.Equals("") ? "560" : txtCol6.Text)
                    +";"+(chkShowMobile.Checked?"1":"0")
                    +";0;0"
                    ;//[NoColumsHead];[bodyYPosition];[printSlNo];[showAddress];[compColor];[2ndLineColor];[CaptionColor];[TgColor];[2ndLineSize];[Col1];[Col2];[Col3];[Col4];[Col5];[Col6],[show customer mobile],[logo height],[logo width]
                cmdW.Parameters[0].Value = "labSettings";
                cmdW.Parameters[1].Value = data;
                cmdW.ExecuteNonQuery();

                

                // From here the DOS-to-USB printing keys go back to DbModule.UpdateAppSettings,
                // still before the single Commit below.
                data = chkDos2Usb.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("dos2Usb", data);

                DbModule.UpdateAppSettings("pullPaperDown", txtPullPaperDown.Text.Equals("") ? "1" : txtPullPaperDown.Text);
                DbModule.UpdateAppSettings("pushPaperUp", txtPushPaperUp.Text.Equals("") ? "1" : txtPushPaperUp.Text);
                // Port and media are stored exactly as shown in their controls. The media is known
                // to be non-blank because of the check at the top.
                DbModule.UpdateAppSettings("printerPort", txtPrinterPort.Text);
                DbModule.UpdateAppSettings("printingMedia", cmbPrintingMedia.Text);
              
                // The share check and the batch files apply only to DOS-to-USB printing. Without
                // it, the handler goes straight to Commit.
                if (chkDos2Usb.Checked)
                {
                    data = txtPrintShareName.Text;
                    // A valid share has exactly one backslash and no double backslash.
                    // "NWT4\Printer2" splits into 2 parts and passes. "Printer2" gives 1 part and
                    // "\\NWT4\Printer2" gives 4, so both are rejected.
                    string[] s = data.Split('\\');
                    if (s.Length != 2 || data.Contains(@"\\"))
                    {
                        // Rolling back before returning undoes the writes this transaction holds,
                        // because the return skips the Commit at the end.
                        tran.Rollback();
                        MessageBox.Show("Incorrect Printer\\Share " + data + "  Use [NWT4\\Printer2] format", "Incorrect Printer\\Share!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The share is stored with '-' in place of the backslash, for example
                    // "NWT4-Printer2". The data variable itself keeps the backslash for the batch
                    // file below.
                    DbModule.UpdateAppSettings("printerShare", data.Replace('\\','-'));
                    // pbat.bat is rewritten only when the first two characters of the media differ
                    // from oldprintingMedia, or when the port differs from oldPrinterPort.
                    if (!cmbPrintingMedia.Text.Substring(0,2).ToString().Equals(oldprintingMedia) || !txtPrinterPort.Text.Equals(oldPrinterPort))
                    {
                        // FileMode.Create replaces any existing file. The relative name places it
                        // in the process's current directory. With media "D:\" and port "LPT1" the
                        // line written is "Copy D:\printOutDoc.Prn LPT1".
                        FileStream fs = new FileStream(@"pbat.bat", FileMode.Create);
                        StreamWriter sw = new StreamWriter(fs);
                        sw.WriteLine("Copy " + cmbPrintingMedia.Text + @"printOutDoc.Prn " + txtPrinterPort.Text);
                        sw.Close();
                        fs.Close();
                    }
                    // The map and unmap scripts are rewritten only when the share or the port has
                    // changed.
                    if (!txtPrintShareName.Text.Equals(oldShareName) || !txtPrinterPort.Text.Equals(oldPrinterPort))
                    {
                        FileStream fs1 = new FileStream("NetSet.bat", FileMode.Create);
                        StreamWriter sw1 = new StreamWriter(fs1);
                        // Built from the port, ":\\" and the unmodified share text. Port "LPT1"
                        // with share "NWT4\Printer2" gives "Net Use LPT1:\\NWT4\Printer2
                        // /persistent:yes".
                        sw1.WriteLine("Net Use " + txtPrinterPort.Text + @":\\"+ data + " /persistent:yes");
                        sw1.Close();
                        fs1.Close();

                        FileStream fs2 = new FileStream("NetReset.bat", FileMode.Create);
                        StreamWriter sw2 = new StreamWriter(fs2);
                        // Companion script that removes the mapping for the same port, for example
                        // "Net Use LPT1 /delete".
                        sw2.WriteLine("Net Use " + txtPrinterPort.Text + " /delete");
                        sw2.Close();
                        fs2.Close();
                    }
                }
                // Commit happens only after every key has been written and any batch files have
                // been rewritten.
                tran.Commit();
                MessageBox.Show("OK..");

            }

            catch (Exception ex)
            {
                // Any exception rolls back the transaction and shows its message. Batch files
                // already written before the exception stay on disk.
                tran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

        }
        /// <summary>
        /// Shared KeyPress filter for numeric boxes: it lets through digits and backspace (char 8)
        /// only. Setting Handled stops any other key from reaching the box.
        /// </summary>
        private void txtLeftMarginLab_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;

            }
            // For txtLabDefaultAge the same digit-or-backspace test is applied, so the outcome
            // matches the general check above.
            if (sender == txtLabDefaultAge)
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 )
                {
                    e.Handled = true;

                }
            }
        }

        /// <summary>
        /// Frees this form's slot in CModule.displayorder and then closes the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is expected to be ';'-separated, with the second part holding an integer
                // that identifies this form's slot.
                string[] tg = this.Tag.ToString().Split(';');
                // Without a second Tag part the loop condition is false at once, so nothing is
                // cleared.
                for (int i = 0; i < CModule.displayorder.Length&& tg.Length>1; i++)
                {
                    // Only the first matching entry is reset to 0. For example Tag "Lab;3" with
                    // displayorder {5,3,3} becomes {5,0,3}.
                    if (CModule.displayorder[i] == int.Parse(tg[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception)
            {

            }
            this.Close();
        }

        

        /// <summary>
        /// Allows digits, backspace and one decimal point. A second '.' is refused because the box
        /// already contains one.
        /// </summary>
        private void txtSpaceBetweenItemsLab_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;

                }
                else
                    if (txtSpaceBetweenItemsLab.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared Leave handler. The decimal boxes are cut to one digit after the point, and the
        /// border margin boxes get "2" when they are left blank.
        /// </summary>
        private void txtSpaceBetweenItemsLab_Leave(object sender, EventArgs e)
        {
            try
            {

                if (sender == txtSpaceBetweenItemsLab)
                {
                    // Keeps only the first decimal digit, for example "1.25" becomes "1.2". With
                    // "3." the second part is empty, so Substring throws, the catch ignores it and
                    // the text stays "3.".
                    string[] st = txtSpaceBetweenItemsLab.Text.Split('.');
                    if (st.Length > 1)
                        txtSpaceBetweenItemsLab.Text = st[0] + "." + st[1].Substring(0, 1);
                }
                if (sender == txtFixedLinesLab)
                {
                    string[] st = txtFixedLinesLab.Text.Split('.');
                    if (st.Length > 1)
                        txtFixedLinesLab.Text = st[0] + "." + st[1].Substring(0, 1);
                }
                if (sender == txtBorder2TopMargin)
                {
                    // A blank border margin becomes "2", so the OK handler never stores these
                    // margins as empty once the box has been visited.
                    if (txtBorder2TopMargin.Text.Equals(""))
                        txtBorder2TopMargin.Text = "2";
                }
                if (sender == txtBorder2BottomMargin)
                {
                    if (txtBorder2BottomMargin.Text.Equals(""))
                        txtBorder2BottomMargin.Text = "2";
                }
                if (sender == txtBorder2LeftMargin)
                {
                    if (txtBorder2LeftMargin.Text.Equals(""))
                        txtBorder2LeftMargin.Text = "2";
                }
               

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts "0" into only the first blank box found in the order listed, on each call. If both
        /// margin boxes are blank, one call fills txtLeftMarginLab and txtTopMarginLab stays blank
        /// until another Leave.
        /// </summary>
        private void txtValueLeave(object sender, EventArgs e)
        {
            if (txtLeftMarginLab.Text.Equals(""))
                txtLeftMarginLab.Text = "0";
            else
                if (txtTopMarginLab.Text.Equals(""))
                    txtTopMarginLab.Text = "0";
                else
                    if (txtCol1WidthLab.Text.Equals(""))
                        txtCol1WidthLab.Text = "0";
                    else
                        if (txtCol2WidthLab.Text.Equals(""))
                            txtCol2WidthLab.Text = "0";
                        else
                            if (txtCol3WidthLab.Text.Equals(""))
                                txtCol3WidthLab.Text = "0";
                            else
                                if (txtCol4WidthLab.Text.Equals(""))
                                    txtCol4WidthLab.Text = "0";
                                else
                                    if (txtLinesBetweenHeaderBody.Text.Equals(""))
                                        txtLinesBetweenHeaderBody.Text = "0";
                                    else
                                        if (txtLinesBetweenHeaderBody2.Text.Equals(""))
                                            txtLinesBetweenHeaderBody2.Text = "0";
                                        else
                                            if (txtLinesB4PatientLab.Text.Equals(""))
                                                txtLinesB4PatientLab.Text = "0";
                                            else
                                                if (txtLinesB4PatientLab2.Text.Equals(""))
                                                    txtLinesB4PatientLab2.Text = "0";
                                                else
                                                    if (txtLinesInPatient2ReferenceLab.Text.Equals(""))
                                                        txtLinesInPatient2ReferenceLab.Text = "0";
                                                    else 
                                                        if (txtLinesInRef2GroupNameLab.Text.Equals(""))
                                                            txtLinesInRef2GroupNameLab.Text = "0";
                                                        else
                                                            if (txtCompanyFontSize.Text.Equals(""))
                                                                txtCompanyFontSize.Text = "0";
                                                            else
                                                                if (txtWinCaptionFontSizeLab.Text.Equals(""))
                                                                    txtWinCaptionFontSizeLab.Text = "0";
                                                                else
                                                                    if (txtSpaceBetweenItemsLab.Text.Equals(""))
                                                                        txtSpaceBetweenItemsLab.Text = "0";
                                                                    else
                                                                        if (txtWinTestGroupFontSizeLab.Text.Equals(""))
                                                                            txtWinTestGroupFontSizeLab.Text = "0";
                                                                        else
                                                                            if (txtWinContentFontSizeLab.Text.Equals(""))
                                                                                txtWinContentFontSizeLab.Text = "0";
                
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Help text shown as a message box. Its second item has no text after the "2.".
            string msg = "1. Laboratory Dept Name - if NA, not Printed\n2. ";
            MessageBox.Show(msg, "[Help?]");
        }

        private void chkLabWinPrintBill_CheckedChanged(object sender, EventArgs e)
        {

        }
      
        
        #region Windows Form Designer generated code
   
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when called with disposing true,
            // that is from Dispose rather than from the finalizer. The base form is cleaned up in
            // both cases.
            if (disposing) 
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }     
       

        #endregion
    }
}
