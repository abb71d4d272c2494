/*
 * Handles the salary bill form: saving a bill, loading a saved bill by its reference number,
 * looking up an employee, exporting the grid to an .xls workbook, recording a checking decision,
 * and showing a checker's name. The form runs in labourer mode when its Tag contains "lab" and in
 * staff mode otherwise, and that choice changes the validation, the stored flags and the export
 * headings. Writes go through cmdW inside a transaction on the shared DbModule.con, and reads go
 * through cmdR and cmdT. Loading a bill stores its srcId in txtEntryNo.Tag and sets g1's row
 * count, and saving and exporting then rely on both.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using System.Data.SqlClient;
using System.Data.Sql;
using ExcelLibrary;


namespace Welsaren
{
    public partial class SalarySlip : Form
    {

        /// <summary>
        /// Validates the form, can generate a new reference number, and then runs every write in
        /// one transaction. The writes are the temp-row deletes for rows marked "N", the
        /// add_edit_salarySlipMaster call and, for auto numbering, the counter update. After a
        /// commit it disables add, edit and remove. When sender is not btnAdd, no number is
        /// generated or reserved and the typed txtEntryNo text is used.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The bar has to reach 50 + i in the row loop and later 120 and 180. RowCount + 200 is
            // never below 200, so those values always fit. For example, with 10 rows the loop
            // peaks at 58 and the maximum is 210.
            mainPgbar.Maximum = g1.RowCount + 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string mmmyyyy = "";


            string dateTimeId = CModule.dateTimeId();
            // Staff mode is anything whose Tag lacks "lab". The Tag must be non-null because
            // ToString is called on it.
            Boolean staff = (this.Tag.ToString().Contains("lab")) ? false : true;
            DataGridViewRow dgr1 = null;
            int nPendingCount = 0;


            // The default bill type is "S" for staff or "L" for labourers. A typed employee number
            // changes it to "E" and takes priority over a chosen designation, which gives "D". The
            // value is sent as @pType.
            string btype = staff ? "S" : "L";
            string all = "";

            if (!txtEmpNo.Text.Trim().Equals(""))
            {
                // Resets the designation so that only the employee-number filter appears to be in
                // effect.
                cmbDesignation.Text = "-Select One-";
                btype = "E";
            }
            else if (!cmbDesignation.Text.Equals("-Select One-"))
            {
                btype = "D";
            }


            // A dateTimeId of "0" is treated as a bad system date, and the save stops before any
            // database work.
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A working company is required only when cmbWcompany.Tag is "1".
            if (cmbWcompany.Tag.ToString().Equals("1") && cmbWcompany.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Select Working Co/Salary Issuing Co..", "[Company Name Missing!]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Weekly labourer bills must end on the weekday named in dtpSalaryUpto.Tag. The check
            // compares the DayOfWeek enum name as text, so the Tag must hold that exact English
            // name. For example, with Tag "Saturday" and a Friday picked, the save is refused.
            if (this.Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W"))
            {
                if (!dtpSalaryUpto.Value.DayOfWeek.ToString().Equals(dtpSalaryUpto.Tag.ToString()))
                {
                    MessageBox.Show("Select Weekend Day [" + dtpSalaryUpto.Tag.ToString() + "]..",
                        "[Invalid Weekend Day Selection!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The header text of g2's column ns is parsed as a number. A value of zero means there
            // is nothing to bill, so nothing is written.
            if (float.Parse(g2.Columns[ns].HeaderText) == 0)
            {
                MessageBox.Show("No Gross/Net Salary found..", "Empty Paybill Cart!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbEmpNo.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Prepared by [Emp No] is Compulsory..", "Check *Compulsory  Entries",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation prompt appears only when askB4SavingHr is set. Answering No leaves
            // everything unchanged.
            if (askB4SavingHr && MessageBox.Show("Continue with Saving?", "Salary Bill",
                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            try
            {
                // A number is generated only for btnAdd with Auto ticked. It is drawn from the
                // "SalaryBillNo" sequence for the login location and reserved later by
                // update_entryNo_on_locationId inside the transaction. A blank result stops the
                // save and tells the user to type a number instead.
                if (sender == btnAdd && chkAuto.Checked)
                {
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("SalaryBillNo",
                        DbModule.loginLocationId);
                    mainPgbar.Value = 50;


                    if (txtEntryNo.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Request Ref# not generated.. "
                            + "[Solution: Type a Ref#, then Remove Tick against Auto]",
                            "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception exp1)
            {
                MessageBox.Show(exp1.Message, "Auto Generation Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }






            // Everything from here to the commit runs through cmdW on this transaction. A rollback
            // in the catch therefore also undoes the temp deletes and the counter update.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;

            try
            {

                //delete salarySlipSubtemp
                cmdW.CommandText = "delete_salaryslipSubtemp_on_usarId_employeeId";
                // The parameters are added once, and only @pEmployeeId changes per row. It is set
                // through index 1, so it must stay the second parameter added.
                cmdW.Parameters.Clear();

                cmdW.Parameters.Add("@pUsarId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt);


                // The loop stops one short of Rows.Count, so the last grid row is skipped.
                // btnEntryNoSearch_Click sizes the grid to the loaded rows plus one.
                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    dgr1 = g1.Rows[i];
                    mainPgbar.Value = 50 + i;

                    // Only rows whose yn cell is exactly "N" have this user's temp entry deleted
                    // for that employee. Those rows are counted as pending, and rows with a null
                    // yn cell are skipped.
                    if (dgr1.Cells[yn].Value != null && dgr1.Cells[yn].Value.ToString().Equals("N"))
                    {
                        cmdW.Parameters[1].Value = dgr1.Cells[eih].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        nPendingCount++;
                    }
                }


                // The selected company's idField becomes @pWoCyId. With no selected item the cast
                // yields null, and the resulting exception is handled by the rollback path below.
                DataItem diCompany = (DataItem)(cmbWcompany.SelectedItem);
                String wocyId = diCompany.idField.ToString();


                // Staff bills are labelled with month text and year joined by "/", while labourer
                // bills use the salary-upto date's display text.
                mmmyyyy = staff ? cmbMonth.Text + "/" + nudYear.Text : dtpSalaryUpto.Text;


                //add  
                cmdW.CommandText = "add_edit_salarySlipMaster";
                cmdW.Parameters.Clear();

                // btnEntryNoSearch_Click stores the loaded bill's srcId in this Tag, so a bill
                // that was searched first is saved under its own id. The Tag must be non-null.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                // Both dates are passed as long date strings, so the time of day is dropped before
                // conversion to SmallDateTime.
                cmdW.Parameters.Add("@pdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                // Gross and net are read from the header texts of g2's columns gs and ns and
                // converted to Float by the parameter.
                cmdW.Parameters.Add("@pGrossBill", SqlDbType.Float).Value = g2.Columns[gs].HeaderText;
                cmdW.Parameters.Add("@pNetBill", SqlDbType.Float).Value = g2.Columns[ns].HeaderText;
                cmdW.Parameters.Add("@pPaidUpto", SqlDbType.SmallDateTime).Value = dtpSalaryUpto.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                // Empty remarks are stored as "NA", and btnEntryNoSearch_Click turns "NA" back
                // into an empty box.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                cmdW.Parameters.Add("@pMonthYear", SqlDbType.VarChar).Value = mmmyyyy;
                cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = btype;
                // The typed employee number is stored, or else the designation text, which is
                // "-Select One-" for a whole staff or labourer bill.
                cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = (txtEmpNo.Text.Trim().Equals("")) ? cmbDesignation.Text : txtEmpNo.Text.Trim();
                cmdW.Parameters.Add("@pBillType", SqlDbType.Char).Value = "R";
                // Labourer mode stores "W" and "N", and staff mode stores "M" and "Y". The same
                // Tag test is used for the staff/labourer check when a bill is loaded.
                cmdW.Parameters.Add("@pDwm", SqlDbType.Char).Value = (this.Tag.ToString().Contains("lab")) ? "W" : "M";
                cmdW.Parameters.Add("@pStaff", SqlDbType.Char).Value = (this.Tag.ToString().Contains("lab")) ? "N" : "Y";
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                // Status 5 is stored when the user may issue salary without approval, and 1
                // otherwise. The closing message follows the same flag.
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = (issueSalarywithoutApproval) ? 5 : 1;
                cmdW.Parameters.Add("@pWoCyId", SqlDbType.TinyInt).Value = wocyId;

                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 120;




                // Advances the stored counter to the number just used. It runs inside the
                // transaction, so a failed save leaves the counter unchanged.
                if (sender == btnAdd && chkAuto.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "SalaryBillNo";
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.ExecuteNonQuery();

                    mainPgbar.Value = 180;
                }







                // mmmyyyy is reused as the message suffix. For example, 3 rows marked "N" give "
                // [3 N Cases Kept Pending.]", and none gives an empty suffix.
                mmmyyyy = (nPendingCount > 0) ? " [" + nPendingCount + " N Cases Kept Pending.]" : "";
                all = "Bill Passed for Payment.  Now open Payroll & Payment Tab, Click Search to Print Payroll, and Issue Salary";
                if (issueSalarywithoutApproval == false)
                    all = "-Issue Salary without Approval- Permission not Granted to the User.  And Bill not Passed for Payment.\n "
                        + "[see Special Permission List in Cleanup Page & Permission Settings Page for this Permission].\nOtherwise, through Payment Approval Tab, "
                        + "Approve the Bill, and then open Payroll & Payment Tab, Click Search to Print Payroll, and Issue Salary";



                // Commits before any message is shown, so the dialog reports data that is already
                // saved.
                trans.Commit();
                MessageBox.Show("OK.." + mmmyyyy + "\n" + all);


                // Disabling these stops the same bill from being saved twice. Loading it again
                // through btnEntryNoSearch_Click re-enables edit and remove only while its status
                // is "Created".
                btnAdd.Enabled = false;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
            catch (Exception exp)
            {
                trans.Rollback();

                // Errors are sorted by searching the full exception text. Text containing "PK" is
                // reported as a duplicate employee and date, and text containing "UQ" is reported
                // as a duplicate reference number.
                if (exp.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry...", txtEmpNo.Text + " & " + dtpSalaryUpto.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exp.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Request Ref# " + txtEntryNo.Text, "Duplicate Entry..",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else
                {
                    // Shows the first 100 characters of the exception text, with the employee
                    // number as the title.
                    MessageBox.Show(exp.ToString().Substring(0, 100), txtEmpNo.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            mainPgbar.Visible = false;
        }




        /// <summary>
        /// Loads a bill by reference number. It reads the header with
        /// select_salarySlipMaster_on_entryNo, refuses a bill from the other mode (staff or
        /// labourer), fills g1 from select_salarySlipEmployee_List_on_srcId, recalculates totals
        /// and sets the buttons from the bill's status.
        /// </summary>
        private void btnEntryNoSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader dr = null;
            int i = -1;
            int j = 0;

            formLoaded = false;
            String staffTf = "";
            // "0" means no bill was found and stays so unless the header read returns a row. Both
            // later blocks test it.
            String srcId = "0";
            string status = "";

            SqlDataAdapter daT = new SqlDataAdapter();
            DataSet dsT = new DataSet();

            if (!txtEntryNo.Text.Trim().Equals(""))
            {
                try
                {
                    cmdR.CommandText = "select_salarySlipMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    // @pDc asks for 2 decimal places when fmtStr is "{0:0.00}" and 3 otherwise.
                    // The same rule is used for the employee list.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;

                    dr = cmdR.ExecuteReader();

                    i = -1;

                    mainPgbar.Value = 125;
                    if (dr.Read())
                    {
                        dtpDate.Text = dr["date"].ToString();
                        txtEntryNo.Tag = dr["srcId"].ToString();
                        // This column is read by position, so it depends on the procedure keeping
                        // the salary-upto date as the fifth column.
                        dtpSalaryUpto.Text = dr[4].ToString();
                        cmbEmpNo.Text = dr["employeeNo"].ToString();
                        lblEmployee.Text = dr["employee"].ToString();
                        status = dr["status"].ToString();
                        txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                        srcId = dr["srcId"].ToString();
                        staffTf = dr["staff"].ToString();
                        lblRequestDetails.Text = "Bill Status:" + dr["status"].ToString() + " on " + dr["dated"].ToString();
                        cmbWcompany.Text = dr["company"].ToString();
                    }
                    dr.Close();


                    // staffTf first holds the bill's one-character "Y" or "N" flag, and a mismatch
                    // replaces it with a message. A length above 1 therefore means a message. For
                    // example, a "lab" form loading a bill flagged "Y" shows the staff warning and
                    // stops.
                    if (!srcId.Equals("0"))
                    {
                        if (this.Tag.ToString().Contains("lab") && staffTf.Equals("Y"))
                        {
                            staffTf = "This Bill is Associated with Staff, cannot be Processed here [See Salary Bill-Staff]";
                        }
                        else if (this.Tag.ToString().Contains("staf") && staffTf.Equals("N"))
                        {
                            staffTf = "This Bill is Associated with Labourers, " +
                                    "cannot be Processed here [See Salary Bill-Labourer]";
                        }
                        if (staffTf.Length > 1)
                        {
                            MessageBox.Show(staffTf, "[Mismatching Salary Bill]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // A bill of the right type becomes editable and printable. Its reference
                        // number is locked so that later saves keep this srcId.
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                        txtEntryNo.ReadOnly = true;
                        btnPrint.Enabled = true;
                        btnExcel.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("Type a Valid Ref No & Try again..", "[Invalid Reference No]",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception exp)
                {
                }


                try
                {
                    // Rows are loaded only when the header was found.
                    if (!srcId.Equals("0"))
                    {
                        cmdR.CommandText = "select_salarySlipEmployee_List_on_srcId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

                        dr = cmdR.ExecuteReader();

                        i = -1;

                        mainPgbar.Value = 195;
                        // The grid is first resized from the number held in g1.Tag so that rows
                        // exist to be filled by index from 0.
                        g1.RowCount = int.Parse(g1.Tag.ToString());

                        while (dr.Read())
                        {
                            i++;
                            DataGridViewRow dgr = g1.Rows[i];

                            j = 0;
                            // Result columns 0 to tph are copied into the grid cells with the same
                            // index, so the procedure's column order must match the grid's. The sl
                            // cell then gets a 1-based serial.
                            for (; j <= tph; j++)
                            {
                                dgr.Cells[j].Value = dr[j].ToString();
                            }

                            dgr.Cells[sl].Value = (i + 1).ToString();
                        }
                        dr.Close();

                        // Leaves one spare row after the loaded rows. For example, 4 rows give i =
                        // 3 and RowCount 5, and no rows give RowCount 1. findTotals then
                        // recalculates from the new contents.
                        g1.RowCount = i + 2;
                        findTotals();

                    }

                }

                catch (Exception exp)
                {
                }

                // Any status other than "Created" locks add, edit and remove, overriding the
                // buttons enabled above.
                if (!status.Equals("Created"))
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
            }
            mainPgbar.Visible = false;
        }



        /// <summary>
        /// Looks up an employee number and shows the name, status and status date in lblEmpDetails.
        /// Any error is dropped and the label stays empty.
        /// </summary>
        private void btnEmpNoSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter daT = new SqlDataAdapter();
            DataSet dsT = new DataSet();

            if (!txtEmpNo.Text.Equals(""))
            {
                try
                {
                    lblEmpDetails.Text = "";

                    cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text.Trim();

                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        dr["employeeId"].ToString();
                        int.Parse(dr["statusId"].ToString());
                        lblEmpDetails.Text = dr["employee"].ToString() + " [" + dr["statuse"].ToString()
                            + " Dtd " + dr["statusDate"].ToString() + "]";
                    }
                    dr.Close();

                    // Only btnSearch as sender enables saving after the lookup.
                    if (sender == btnSearch)
                    {
                        this.btnAdd.Enabled = true;
                    }
                }
                catch (Exception exp)
                {
                }
            }
        }

        /// <summary>
        /// Exports g1 to an .xls workbook with ExcelLibrary. Rows 1 to 5 hold the company lines and
        /// headings, row 7 the column headers and row 8 onward the bill rows, followed by a totals
        /// row from g2's headers. The file is saved as payBill.xls under the configured printing
        /// media path and opened with the program associated with .xls files.
        /// </summary>
        private void cmdExcel_Click(object sender, System.EventArgs e)
        {
            int rowcounter = 0;
            int columcounter = 0;
            int x = 0;

            int noOfRows = 0;
            int noOfColumns = 0;
            String tempstr = "";
            String heading = "";
            String subheading = "";
            String printingmedia = "";
            String item = "";
            String companyName = "";
            String secondLine = "";

            ExcelDocument workbook1 = new ExcelDocument();
            DataGridViewRow dgr;
            // font1 is used for rows 1 and 5, font2 for rows 2 to 4 and the totals row, and font3
            // for the column headers.
            System.Drawing.Font font1 = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font font3 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            // The en-us TextInfo is used to title-case employee names in the data rows.
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-us", false);
            System.Globalization.TextInfo textInfo = cultureInfo.TextInfo;


            // In employee mode, the subheading takes the name from the ee cell of g1's current
            // row, so a current row must exist.
            if (!txtEmpNo.Text.Trim().Equals(""))
            {
                subheading = "Name:" + txtEmpNo.Text + ", "
                    + g1.CurrentRow.Cells[ee].Value.ToString();
            }
            else if (!cmbDesignation.Text.Equals("-Select One-"))
            {
                subheading = "Cadre/Designation:" + cmbDesignation.Text;
            }
            else
            {
                subheading = (this.Tag.ToString().Contains("lab")) ? "Labourers" : "Staff";
            }


            // The weekly heading is used only for labourer mode with labSalaryDwm "W". Every other
            // case gets the monthly heading.
            if (this.Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W"))
            {
                heading = "WEEKLY WAGES VOUCHER";
                subheading += " [Wages for the Week Ending on " + dtpSalaryUpto.Text + "]";
            }
            else
            {
                heading = "MONTHLY SALARY VOUCHER";
                subheading += " [Salary for the Month Ending on " + dtpSalaryUpto.Text + "]";
            }


            try
            {
                // Both halves of the UNION return a name and value pair. Only companyName,
                // secondLine and thirdLine are kept by the switch, and the registry rows fall to
                // default.
                String sqlT = "select fentry,entryvalue from companyTable where "
                        + "fentry in('companyName','secondLine','thirdLine') UNION "
                        + "select * from registryTable where fentry in('printingMedia',"
                        + "'reportContentBold','reportContentSize')";

                cmdT.CommandText = sqlT;
                SqlDataReader dr = cmdT.ExecuteReader();


                while (dr.Read())
                {
                    switch (dr[0].ToString())
                    {
                        case "companyName":
                            companyName = dr[1].ToString();
                            break;
                        case "secondLine":
                            secondLine = dr[1].ToString();
                            break;
                        case "thirdLine":
                            item = dr[1].ToString();
                            break;
                        default:
                            break;
                    }
                }
                dr.Close();

                // The path from app settings is joined straight onto "payBill.xls", so it must end
                // with a directory separator.
                printingmedia = ConfigurationManager.AppSettings["printingMedia"];

                noOfRows = g1.RowCount - 1;
                noOfColumns = g1.ColumnCount;

                // The workbook's user name is the first status-strip item of the parent MainForm.
                // Any other parent type makes the cast throw into the outer catch.
                workbook1.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;

                workbook1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;


                // These widths apply to workbook columns after the hidden grid columns have been
                // removed, not to grid column indexes.
                workbook1.ColumnWidth(0, 60);
                workbook1.ColumnWidth(1, 60);
                workbook1.ColumnWidth(2, 250);
                workbook1.ColumnWidth(3, 80);
                workbook1.ColumnWidth(4, 120);
                workbook1.ColumnWidth(5, 120);
                workbook1.ColumnWidth(6, 120);
                workbook1.ColumnWidth(7, 50);
                workbook1.ColumnWidth(8, 50);
                workbook1.ColumnWidth(9, 50);
                workbook1.ColumnWidth(10, 50);

                rowcounter = 1;
                // Styles rows 1 to 5 across as many columns as the grid has. The heading texts are
                // then written into column 2, the widest column.
                for (; rowcounter <= 5; rowcounter++)
                {
                    for (columcounter = 0; columcounter < noOfColumns; columcounter++)
                    {
                        if (rowcounter == 1 || rowcounter == 5)
                            workbook1[rowcounter, columcounter].Font = font1;
                        else
                            workbook1[rowcounter, columcounter].Font = font2;
                        workbook1[rowcounter, columcounter].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook1[rowcounter, columcounter].Alignment = Alignment.MiddleCenter;
                    }
                }
                workbook1[1, 2].Value = companyName;
                workbook1[2, 2].Value = secondLine;
                workbook1.WriteCell(3, 2, "");
                workbook1[4, 2].Font = font2;
                workbook1.WriteCell(4, 2, heading);
                workbook1.WriteCell(5, 2, subheading);


                columcounter = 0;
                // Headers from all grid columns except the last are written in order, skipping
                // smh6, yn6, eih6 and tph6. x counts only the kept columns, so the output has no
                // gaps. Column 0 is then overwritten with "S#".
                for (; columcounter < noOfColumns - 1; columcounter++)
                {
                    if (columcounter != smh6 && columcounter != yn6 && columcounter != eih6 && columcounter != tph6)
                    {
                        x++;
                        workbook1[7, x - 1].Font = font3;
                        workbook1[7, x - 1].Value = g1.Columns[columcounter].HeaderText;
                    }
                }

                workbook1[7, 0].Value = "S#";
                rowcounter = 0;
                int rr = 8;
                // Each grid row up to noOfRows becomes one workbook row, starting at row 8, with
                // the same columns skipped as in the header row.
                while (rowcounter < noOfRows)
                {
                    dgr = g1.Rows[rowcounter];
                    x = 0;
                    columcounter = 0;
                    for (; columcounter < noOfColumns - 1; columcounter++)
                    {
                        if (columcounter != smh6 && columcounter != yn6 && columcounter != eih6 && columcounter != tph6)
                        {
                            if (dgr.Cells[columcounter].Value != null)
                                tempstr = dgr.Cells[columcounter].Value.ToString();
                            else
                                tempstr = "";

                            // The ee6 cell is prefixed with the en6 cell and title-cased. It is
                            // lower-cased first because ToTitleCase leaves all-capital words
                            // unchanged. For example, "E12" and "ABC DEF" give "E12,Abc Def".
                            if (columcounter == ee6)
                            {
                                tempstr = dgr.Cells[en6].Value.ToString() + "," + textInfo.ToTitleCase(textInfo.ToLower(tempstr));
                            }
                            x++;
                            workbook1[rr, x - 1].Value = tempstr;
                        }
                    }

                    // Column 0 is replaced with the 1-based serial, whatever the first kept column
                    // held.
                    workbook1[rr, 0].Value = (rowcounter + 1).ToString();
                    rowcounter++;
                    rr++;
                }

                // The totals row goes at rr, directly below the last data row, using g2's header
                // texts and the same skip set.
                x = 0;
                columcounter = 0;
                for (; columcounter < g2.ColumnCount; columcounter++)
                {
                    if (columcounter != smh6 && columcounter != yn6 && columcounter != eih6 && columcounter != tph6)
                    {
                        x++;
                        workbook1[rr, x - 1].Value = g2.Columns[columcounter].HeaderText;
                        workbook1[rr, x].Font = font2;
                        workbook1[rr, x].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                    }
                }



                // Sets alignment for every row from 0 to rr. Columns 0, 1 and 3 are centred,
                // column 2 keeps its default, columns 4 to 6 are right-aligned and columns 7 to 11
                // are centred.
                rowcounter = 0;
                for (; rowcounter <= rr; rowcounter++)
                {
                    for (columcounter = 0; columcounter <= 3; columcounter++)
                    {
                        if (columcounter != 2)
                        {
                            workbook1[rowcounter, columcounter].Alignment = Alignment.MiddleCenter;
                        }
                    }
                    for (columcounter = 4; columcounter <= 6; columcounter++)
                    {
                        workbook1[rowcounter, columcounter].Alignment = Alignment.MiddleRight;
                    }
                    for (columcounter = 7; columcounter <= 11; columcounter++)
                    {
                        workbook1[rowcounter, columcounter].Alignment = Alignment.MiddleCenter;
                    }
                }

                try
                {
                    // FileMode.Create replaces any earlier payBill.xls. Opening the file by name
                    // through ProcessStartInfo launches the program registered for .xls files.
                    System.IO.FileStream file1 = new System.IO.FileStream(printingmedia + "payBill.xls", System.IO.FileMode.Create);
                    workbook1.Save(file1);
                    file1.Close();

                    System.Diagnostics.Process process1 = new System.Diagnostics.Process();

                    System.Diagnostics.ProcessStartInfo processinfo1
                        = new System.Diagnostics.ProcessStartInfo(printingmedia + "payBill.xls");
                    process1.StartInfo = processinfo1;
                    process1.Start();
                }
                catch (Exception exc)
                {
                    // An error whose text mentions "privilege" gets advice about the chosen drive.
                    // Any other error shows its message with the path.
                    item = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";

                    MessageBox.Show((exc.ToString().Contains("privilege")) ? item : exc.Message.ToString() + " " + printingmedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            catch (Exception exc)
            {
                // Any earlier failure, such as the settings query or the parent cast, is reported
                // as the message followed by the exception's Source.
                tempstr = "Error: ";
                tempstr += exc.Message;
                tempstr += " Line: ";
                tempstr += exc.Source;
                MessageBox.Show(tempstr, "Error");
            }
        }

        /// <summary>
        /// Records a checker's approval or rejection of the bill named in txtEntryNo. When sender
        /// is btnAddChecking, the same transaction also sets the master status to "Checked" or
        /// "Rejected" and posts a service message. The bill's srcId comes from its entry number,
        /// and the checker's employeeId comes from cmbEmpNo2.
        /// </summary>
        private void btnAddChecking_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string srcId = "0";
            string employeeId = "0";

            String dateTimeId = CModule.dateTimeId();
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbEmpNo2.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Checked by [Emp No] is Compulsory..", cmbEmpNo2.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (optApproved2.Checked == false && optRejected2.Checked == false)
            {
                MessageBox.Show("Select " + optApproved2.Text + "/" + optRejected2.Text + "...", cmbEmpNo2.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            try
            {
                // Single quotes in the entry number are doubled before it is placed in the filter
                // text. A result of "0" is treated as no matching bill.
                srcId = DbModule.getSingleFieldT("salarySlipMaster", "srcId",
                    "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");

                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Incorrect Salary Ref No.. " + txtEntryNo.Text);
                    return;
                }

                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo",
                    "@pEmployeeNo", cmbEmpNo2.Text);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, txtEntryNo.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                cmdW.CommandText = "add_edit_salarySlipCheckingSub";
                cmdW.Parameters.Clear();

                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                // Location 1 is fixed here and in the two writes below, unlike btnAdd_Click, which
                // uses the login location.
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime2.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks2.Text.Equals("")) ? "NA" : txtRemarks2.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = (optApproved2.Checked) ? "Y" : "N";
                // @pAdd is "Y" only when btnAddChecking raised the event, and only that case runs
                // the status and message writes below.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAddChecking) ? "Y" : "N";

                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 120;



                if (sender == btnAddChecking)
                {
                    cmdW.CommandText = "update_salarySlipMaster_status_on_srcId_locaionId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = (optApproved2.Checked) ? "Checked" : "Rejected";

                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();

                    cmdW.ExecuteNonQuery();

                    // The month text and year are joined without a separator, followed directly by
                    // "RequestRef:" and the entry number.
                    String reqStr = "Employee Salary - Payroll Checked for the month of:"
                        + cmbMonth.Text + nudYear.Text + "RequestRef:" + txtEntryNo.Text.Trim();

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = reqStr;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value
                        = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Salary - Payroll Checked";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // The form reference is a semicolon-separated string that ends with the bill's
                    // entry number.
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Prepare Payroll;SalarySlip;menu;" + txtEntryNo.Text.Trim();

                    cmdW.ExecuteNonQuery();

                    mainPgbar.Value = 100;
                }

                // One commit covers the checking row and, for btnAddChecking, the status change
                // and the message. A failure rolls all of them back.
                trans.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception exp)
            {
                trans.Rollback();
                MessageBox.Show(exp.Message.ToString());
            }
            mainPgbar.Visible = false;
        }





        /// <summary>
        /// Shows the selected checker's last name unless entryNoSearchActive is set. The
        /// placeholder clears the label, and lookup errors are ignored.
        /// </summary>
        private void cmbEmpNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (entryNoSearchActive == false)
            {
                try
                {
                    if (cmbEmpNo2.Text.Equals("-Select One-"))
                    {
                        lblEmployee2.Text = "";
                    }
                    else
                    {
                        lblEmployee2.Text = DbModule2.getSingleFieldP(
                            "get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo2.Text);
                    }
                }
                catch (Exception exp)
                {
                }
            }
        }
    }
}
