/*
 * Sets up the salary slip form when it loads. It finds the main window's progress bar and reads
 * settings from registryTable and the login location. It then fills the employee, company,
 * department, division, designation, bank and status lists through three commands that share
 * DbModule.con. Each reader is closed before the next command runs, because the commands share one
 * connection. Permission results set flags and decide whether tabPage5 stays. The grids are then
 * sized and styled, the date pickers take CModule.systemDate, a default month and year (or
 * end-of-week date) is picked, and formLoaded is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Management;

namespace Welsaren
{
    public partial class SalarySlip : Form
    {         
       /// <summary>
       /// The work runs in four try stages. An exception inside one stage ends only that stage, so
       /// later stages can run on controls that are only partly filled. The progress bar and
       /// command setup between the first two stages have no try around them.
       /// </summary>
       private void SalarySlip_Load(object sender, System.EventArgs e)
        {
            Form myMainForm;
            StatusStrip statusStripStuff;
            try
            {
                // The bar is found through the open form named MainForm, its control named
                // statusStrip, and item index 3 of that strip, which is cast to
                // ToolStripProgressBar. If any step fails, the catch leaves mainPgbar as it was,
                // and the lines below use it unchanged.
                myMainForm = Application.OpenForms["MainForm"];
                statusStripStuff = (StatusStrip)myMainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStripStuff.Items[3];
            }
            catch (Exception ex) { }
            // A maximum of 200 gives rough progress against the values set later in the load. The
            // bar is hidden again at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int k = 0;
            // All three commands use DbModule.con. cmdR and cmdW are set for stored procedures,
            // and cmdT runs this method's text queries. Because they share one connection, each
            // reader below is closed before the next command executes.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // Becomes true only when the second permission check returns an employee. At the end
            // it decides whether tabPage5 stays.
            bool LabSal = false;
            try
            {
                // Returns name/value pairs: registry settings by name, plus the voucherNo and
                // SalaryBillNo entries stored for the login location, joined with UNION so one
                // reader serves both. The loop reads each row by position, with column 0 as the
                // name and column 1 as the value.
                string sql = "select * from registryTable where fentry in" +
                    "('paisaHas2DigitsOnly','askB4SavingHr','wcompanyMust4Salary','absentCutShId','salaryBankId','salaryPaymentModeId',"+
                    "'absentCutRateFlat','salaryAcId','absentCutRateRate','Salary4sameMonthbyDF','hrFull','cutOffDate','showAbsetCutSeperately','bankChargesPaidId','endDow'," +
                    "'labSalaryDwm','detailedPayroll') " +
                    "UNION SELECT fentry,entryValue FROM locations WHERE fentry in('voucherNo','SalaryBillNo') AND locationId=@locationId";
                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                // Only the locations part of the query uses @locationId.
                SqlDataReader rdrg0 = cmdT.ExecuteReader();
                mainPgbar.Value = 50;
                while (rdrg0.Read())
                {
                    // Rows are matched by name. The first group of keys must match exactly, while
                    // the later keys are lowercased first, so any casing matches. hrFull, and any
                    // listed key with no branch, is read and ignored.
                    if (rdrg0[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // A value of "1" gives two decimals and anything else gives three. For
                        // example, String.Format(fmtStr, 12.5) gives 12.50 or 12.500.
                        fmtStr = rdrg0[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (rdrg0[0].ToString().Equals("askB4SavingHr"))
                    {
                        // Flags in this table are on when the value is "1". Any other value,
                        // including an empty one, reads as off.
                        askB4SavingHr = (rdrg0[1].ToString() == "1");
                    }
                    else if (rdrg0[0].ToString().Equals("absentCutShId"))
                    {
                        absentCutShId = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("hrFull"))
                    {
                    }
                    else if (rdrg0[0].ToString().Equals("showAbsetCutSeperately"))
                    {
                        showAbsetCutSeperately = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("cutOffDate"))
                    {
                        // cutOffDate is kept as text; nothing here parses it.
                        cutOffDate = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("absentCutRateFlat"))
                    {
                        // absentCutRateFlat and absentCutRateRate are separate flags read the same
                        // way, so both can be on or off as stored.
                        absentCutRateFlat = (rdrg0[1].ToString() == "1");
                    }
                    else if (rdrg0[0].ToString().Equals("absentCutRateRate"))
                    {
                        absentCutRateRate = (rdrg0[1].ToString() == "1");
                    }
                    else if (rdrg0[0].ToString().Equals("Salary4sameMonthbyDF"))
                    {
                        // Stored in monthId. A value of "1" makes the month default below the
                        // current month instead of the previous one.
                        monthId = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("salaryAcId"))
                    {
                        // Several settings are kept in control Tag properties rather than fields:
                        // salaryAcId on g62, bankChargesPaidId on txtBankCharges62, endDow on
                        // dtpSalaryUpto, detailedPayroll on btnExcel62 and wcompanyMust4Salary on
                        // cmbWcompany.
                        g62.Tag = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("bankChargesPaidId"))
                    {
                        txtBankCharges62.Tag = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("endDow"))
                    {
                        // This text is later compared with DayOfWeek names, so it only matches
                        // when spelled like Sunday or Monday.
                        dtpSalaryUpto.Tag = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().Equals("labSalaryDwm"))
                    {
                        labSalaryDwm = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().ToLower().Equals("voucherno"))
                    {
                        // The location's numbers land in the text boxes here and are later passed
                        // through DbModule.getEntryNo.
                        txtEntryNo6.Text = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().ToLower().Equals("salarybillno"))
                    {
                        txtEntryNo.Text = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().ToLower().Equals("detailedpayroll"))
                    {
                        btnExcel62.Tag = rdrg0[1].ToString();
                    }
                    else if (rdrg0[0].ToString().ToLower().Equals("wcompanymust4salary"))
                    {
                        cmbWcompany.Tag = rdrg0[1].ToString();
                    }
               
                }
                // Closing the reader frees the connection for the adapter and the cmdR readers
                // below. ExecuteReader on a connection that still has an open reader fails unless
                // multiple active result sets are enabled.
                rdrg0.Close();
                cmdT.Parameters.Clear();

                // Fill adds the rows of select_SalaryHeads_All into dsh. The adapter is disposed,
                // but cmdR stays in use for the next calls.
                SqlDataAdapter sda0 = new SqlDataAdapter();
                cmdR.CommandText = "select_SalaryHeads_All";
                cmdR.Parameters.Clear();

                sda0.SelectCommand = cmdR;
                sda0.Fill(dsh);
                sda0.Dispose();

                mainPgbar.Value = 90;

                // @pPermission is added first, so Parameters[0] refers to it when the permission
                // is switched further down.
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "PAYROLL PREPARATION";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                SqlDataReader rdr2 = cmdR.ExecuteReader();
                while (rdr2.Read())
                {
                    cmbEmpNo.Items.Add(rdr2["employeeNo"].ToString());
                }
                rdr2.Close();
                // The placeholder is appended after the employee numbers and shown as the current
                // text.
                cmbEmpNo.Items.Add("-Select One-");
                cmbEmpNo.Text = "-Select One-";
                // check_permission_on_userId runs with both parameters still attached. Its scalar
                // is split on ';'. With two or more parts, the first goes into the combo and the
                // trimmed second into the label, so "E12; Name" gives E12 and Name. A result
                // without ';' leaves the placeholder, and a null scalar throws and ends this
                // stage.
                cmdR.CommandText = "check_permission_on_userId";
                string[] empref = cmdR.ExecuteScalar().ToString().Split(new char[] { ';' });
                if (empref.Length > 1)
                {
                    // entryNoSearchActive is true only while the combo text is set from code, and
                    // it is reset right away.
                    entryNoSearchActive = true;
                    cmbEmpNo.Text = empref[0];
                    lblEmployee.Text = empref[1].Trim();
                    entryNoSearchActive = false;
                }
                // Only the permission value changes; @pUserId still holds the login user id.
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters[0].Value = "PAYROLL FINAL APPROVAL";
                rdr2 = cmdR.ExecuteReader();
                while (rdr2.Read())
                {
                    // One pass over the reader fills four combos with the same employee numbers.
                    cmbEmpNo2.Items.Add(rdr2["employeeNo"].ToString());
                    cmbEmpNo3.Items.Add(rdr2["employeeNo"].ToString());
                    cmbEmpNo4.Items.Add(rdr2["employeeNo"].ToString());
                    cmbEmpNo5.Items.Add(rdr2["employeeNo"].ToString());
                }
                rdr2.Close();
                mainPgbar.Value = 80;

                cmbEmpNo2.Items.Add("-Select One-");
                cmbEmpNo2.Text = "-Select One-";
                cmbEmpNo3.Items.Add("-Select One-");
                cmbEmpNo3.Text = "-Select One-";
                cmbEmpNo4.Items.Add("-Select One-");
                cmbEmpNo4.Text = "-Select One-";
                cmbEmpNo5.Items.Add("-Select One-");
                cmbEmpNo5.Text = "-Select One-";
                lblEmployee5.Text = "";
                // This check runs with PAYROLL FINAL APPROVAL still in Parameters[0]. A two-part
                // result preselects cmbEmpNo5 and sets LabSal, which keeps tabPage5.
                cmdR.CommandText = "check_permission_on_userId";
                empref = cmdR.ExecuteScalar().ToString().Split(new char[] { ';' });
                if (empref.Length > 1)
                {
                    entryNoSearchActive = true;
                    cmbEmpNo5.Text = empref[0];
                    LabSal = true;
                    lblEmployee5.Text = empref[1].Trim();
                    entryNoSearchActive = false;
                }
             
                cmbDepartment.Items.Add("-Select One-");
                cmbDepartment.Text = "-Select One-";
                cmbDivision.Items.Add("-Select One-");
                cmbDivision.Text = "-Select One-";
                // cmbWcompany holds DataItem objects that carry an id and a text, with id 0 for
                // the placeholder, unlike the other combos, which hold plain strings.
                cmbWcompany.Items.Add(new DataItem(0, "-Select One-"));
                // One query returns every lookup list, each row tagged by ftype, and ORDER BY
                // ftype,fentry sorts each list by text. Company rows join the id and name with
                // ';'. The es, cd and wa parts yield an ok row only when the user in @userId holds
                // the named permission. UNION drops duplicate rows, so each list holds distinct
                // texts.
                sql = "select 'wc' 'ftype',convert(varchar,wcompanyId)+';'+company 'fentry' from woCompanies UNION " +
                "select 'dp' 'ftype',department 'fentry' from departments UNION " +
                "select 'dv' 'ftype',division 'fentry' from divisions UNION " +
                "select 'pm' 'ftype',paymentmode 'fentry' from paymentmodes UNION " +
                "select 'cs' 'ftype',fstatus 'fentry' from chequeStatus UNION " +
                "select 'dL' 'ftype',designation 'fentry' from designations where ftype='L' UNION " +
                "select 'ds' 'ftype',designation 'fentry' from designations where ftype='S' UNION " +
                "select 'st' 'ftype',fstatus 'fentry' from prStatus UNION " +
                "select 'bk' 'ftype',account 'fentry' FROM accounts WHERE subHeadId in " +
                "(select headId from heads where head in('CASH AT BANK','BANK WITH OVERDRAFT') AND headType='U') UNION "+
                "select 'es' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId where ur.permissionId in " +
                "(SELECT permissionId FROM permissionss WHERE permission in('Edit Salary Bill after Finalise')) and ur.userId=@userId UNION " +
                "select 'cd' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId where ur.permissionId in " +
                "(SELECT permissionId FROM permissionss WHERE permission in('Change Salary Issue Date')) and ur.userId=@userId UNION " +
                "select 'wa' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId where ur.permissionId in " +
                "(SELECT permissionId FROM permissionss WHERE permission in('Issue Salary without Approval')) and ur.userId=@userId" + 
                 " ORDER BY ftype,fentry";
                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
                // Reusing rdrg0 is possible only because the first reader was closed above.
                rdrg0 = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                while (rdrg0.Read())
                {
                    if (rdrg0["ftype"].ToString().Equals("wc"))
                    {
                        // A wc row such as "7;North" becomes DataItem(7, "North"). int.Parse
                        // throws if the part before ';' is not a number, which ends this stage.
                        string[] wcItem = rdrg0[1].ToString().Split(new char[] { ';' });
                        cmbWcompany.Items.Add(new DataItem(int.Parse(wcItem[0]), wcItem[1]));
                    }
                    else if (rdrg0["ftype"].ToString().Equals("dp"))
                    {
                        cmbDepartment.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("dv"))
                    {
                        cmbDivision.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("pm"))
                    {
                        cmbPaymentMode6.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("cs"))
                    {
                        cmbChequeStatus6.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("bk"))
                    {
                        cmbBank6.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("dL"))
                    {
                        cmbDesignation7.Items.Add(rdrg0[1].ToString());
                        // cmbDesignation7 receives both designation types. cmbDesignation receives
                        // the L rows when the form Tag contains lab, and the S rows otherwise. The
                        // form Tag must be set, or ToString throws.
                        if (this.Tag.ToString().Contains("lab"))
                        {
                            cmbDesignation.Items.Add(rdrg0[1].ToString());
                        }
                    }
                    else if (rdrg0["ftype"].ToString().Equals("ds"))
                    {
                        cmbDesignation7.Items.Add(rdrg0[1].ToString());
                        if (!this.Tag.ToString().Contains("lab"))
                        {
                            cmbDesignation.Items.Add(rdrg0[1].ToString());
                        }
                    }
                    else if (rdrg0["ftype"].ToString().Equals("st"))
                    {
                        cmbStatus7.Items.Add(rdrg0[1].ToString());
                    }
                    else if (rdrg0["ftype"].ToString().Equals("es"))
                    {
                        // The three permission flags are set only when their row appears; this
                        // method never clears them.
                        editSalaryBillAfterFinalise = true;
                    }
                    else if (rdrg0["ftype"].ToString().Equals("cd"))
                    {
                        changeSalaryIssueDate = true;
                    }
                    else if (rdrg0["ftype"].ToString().Equals("wa"))
                    {
                        issueSalarywithoutApproval = true;
                    }
                }
                // Closed before other commands reuse the connection.
                rdrg0.Close();
                cmdT.Parameters.Clear();
                // With exactly one company the count is 2 (placeholder plus that company), so the
                // company is selected. Otherwise the placeholder at index 0 stays.
                cmbWcompany.SelectedIndex = cmbWcompany.Items.Count == 2 ? 1 : 0;
                cmbPaymentMode6.Text = "CASH";
                // Index 0 is the first cheque status in text order, since the query sorts fentry.
                cmbChequeStatus6.SelectedIndex = 0;
                cmbDesignation.Items.Add("-Select One-");
                cmbDesignation.Text = "-Select One-";
                // The two bracketed entries and the placeholder come after the sorted
                // designations.
                cmbDesignation7.Items.Add("[Staff]");
                cmbDesignation7.Items.Add("[Labourer]");
                cmbDesignation7.Items.Add("-Select One-");
                cmbDesignation7.Text = "-Select One-";
                cmbBank6.Items.Add("-Select One-");
                cmbBank6.Text = "-Select One-";                
                cmbStatus7.Text = "Payment Made";
                // With detailedPayroll set to "1", btnExcel6 is taken out of tabBottom6 and
                // btnExcel62 is placed at column 4, row 0. If btnExcel62.Tag is null, ToString
                // throws and the rest of this stage is skipped.
                if (btnExcel62.Tag.ToString().Equals("1"))
                {
                    btnExcel6.Visible = false;
                    tabBottom6.Controls.Remove(btnExcel6);
                    btnExcel62.Visible = true;
                    tabBottom6.Controls.Add(btnExcel62, 4, 0);
                }
             
                // Months fill indexes 0 to 11 in order, so the index equals the month minus one.
                // The placeholder sits at index 12.
                for (int i = 1; i <= 12; i++)
                {
                    cmbMonth.Items.Add(CModule.getMonthName(i));
                }
                cmbMonth.Items.Add("-Select One-");
                cmbMonth.Text = "-Select One-";
                // getEntryNo receives the number read for the location. If no row came back, it
                // receives whatever the text box already held.
                txtEntryNo.Text = DbModule.getEntryNo(txtEntryNo.Text);
                txtEntryNo6.Text = DbModule.getEntryNo(txtEntryNo6.Text);
                // The year box allows last year through next year. That range covers the December
                // default chosen in January.
                nudYear.Minimum = System.DateTime.Now.Year - 1;
                nudYear.Maximum = System.DateTime.Now.Year + 1;
                // When Salary4sameMonthbyDF is "1", the default is the current month; otherwise it
                // is the previous month. In month 3 the previous-month rule gives index 1 (month
                // 2) of this year, and in month 1 it gives index 11 (month 12) of last year.
                if (monthId.Equals("1"))
                {
                    cmbMonth.SelectedIndex = System.DateTime.Now.Month - 1;
                    nudYear.Value = System.DateTime.Now.Year;
                }
                else
                {
                    DateTime sysdt=System.DateTime.Now;
                    if (sysdt.Month > 1)
                    {
                        cmbMonth.SelectedIndex = System.DateTime.Now.Month - 2;
                        nudYear.Value = System.DateTime.Now.Year;
                    }
                    else
                    {
                        cmbMonth.SelectedIndex = 11;
                        nudYear.Value = System.DateTime.Now.Year - 1;
                    }
                }
                lblEmpDetails.Text = "";
                lblRequestDetails.Text = "";
                lblHelp5.Text = "Help:  When Salary Bill is Final Approved go to [ Salary Payment] and type Bill Ref# and click Search && make Payment..";
            }
            catch (Exception ex){ }
                        
            try
            {
                // g1.Tag must hold an integer row count; a non-numeric Tag throws and skips this
                // whole grid stage. A ColumnCount of tph + 1 makes tph the last valid index of g1,
                // and the same pattern holds for ab, id2 and the other grids. g4 gets one more
                // column beyond am2 + 1.
                g1.RowCount = Int32.Parse(g1.Tag.ToString());
                g1.ColumnCount = tph + 1;
                g2.ColumnCount = ab + 1;
                g2.RowCount = 1;
                g3.ColumnCount = id2 + 1;
                g3.RowCount = 15;
                g4.ColumnCount = am2 + 2;
                g4.RowCount = 1;
                g52.ColumnCount = ab + 1;
                g52.RowCount = 1;
                g62.ColumnCount = ab + 1;
                g62.RowCount = 1;
                g72.ColumnCount = ab + 1;
                g72.RowCount = 1;

                g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // The default cell font is set twice. The later bold size-9 setting is the one
                // that stays.
                g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.ForeColor = Color.Black;
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                int tabWidth = tabMain.Width;
                // These three columns of g1 exist but are hidden.
                g1.Columns[smh].Visible = false;
                g1.Columns[eih].Visible = false;
                g1.Columns[tph].Visible = false;
               
                // Widths are integer percentages of tabMain's width, so a width of 1000 gives sl
                // 40 and ee 200. The listed shares add up to 96, and ot, lv and ab keep their
                // default widths.
                g1.Columns[sl].Width = 4 * tabWidth / 100;
                g1.Columns[yn].Width = 6 * tabWidth / 100;
                g1.Columns[rwf].Width = 8 * tabWidth / 100;
                g1.Columns[en].Width = 6 * tabWidth / 100;
                g1.Columns[wf].Width = 10 * tabWidth / 100;
                g1.Columns[ee].Width = 20 * tabWidth / 100;
                g1.Columns[gs].Width = 12 * tabWidth / 100;
                g1.Columns[td].Width = 12 * tabWidth / 100;
                g1.Columns[ns].Width = 12 * tabWidth / 100;
                g1.Columns[dy].Width = 6 * tabWidth / 100;

                g1.Columns[sl].HeaderText = "S#";
                g1.Columns[yn].HeaderText = "[Y/N]";
                g1.Columns[rwf].HeaderText = "Rate Wef";
                g1.Columns[en].HeaderText = "Emp#";
                g1.Columns[ee].HeaderText = "Name";
                g1.Columns[wf].HeaderText = "Salary Wef";
                g1.Columns[gs].HeaderText = "Gross Salary";
                g1.Columns[td].HeaderText = "Total Deductions";
                g1.Columns[ns].HeaderText = "Net Salary";
                g1.Columns[dy].HeaderText = "Duty";
                g1.Columns[ot].HeaderText = "Over Time";
                g1.Columns[lv].HeaderText = "Leave";
                g1.Columns[ab].HeaderText = "Absent";
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[yn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[rwf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[en].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[gs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[td].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[ns].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dy].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[ot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[lv].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[ab].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                k = 0;
                // Widths are copied for indexes 0 to tph - 1, so g2 needs at least tph columns. If
                // ab + 1 is smaller, the indexer throws and ends the stage.
                for (; k < g1.ColumnCount - 1; k++)
                {
                    g2.Columns[k].Width = g1.Columns[k].Width;
                }
                g2.Columns[smh].Visible = false;
                g2.Columns[eih].Visible = false;
                g2.Columns[yn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[yn].SortMode = DataGridViewColumnSortMode.NotSortable;
                // The loop walks every index from gs up to dy, so it only does work when gs is not
                // above dy.
                for (k = gs; k <= dy; k++)
                {
                    g2.Columns[k].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g2.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // The header row of g2 carries the GRAND TOTAL label, and the gs and ns headers
                // start at 0.00.
                g2.Columns[ee].HeaderText = "GRAND TOTAL";
                g2.Columns[gs].HeaderText = "0.00";
                g2.Columns[ns].HeaderText = "0.00";
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

                // g3's row header and columns take the widths of btnEditEmpSalary and the text
                // boxes, so the grid lines up with those controls.
                g3.RowHeadersWidth = btnEditEmpSalary.Width;
                g3.Columns[sl2].Width = txtSl.Width;
                g3.Columns[sh1].Width = txtSa1.Width;
                g3.Columns[am1].Width = txtAm1.Width;
                g3.Columns[sh2].Width = txtSa2.Width;
                g3.Columns[am2].Width = txtAm2.Width;
                g3.Columns[id1].Visible = false;
                g3.Columns[id2].Visible = false;
                g3.ReadOnly = true;
                g3.Columns[ed1].Visible = false;
                g3.Columns[ed2].Visible = false;

                k = 0;
                // g4 copies widths from g3 for every g4 column, so g3 needs at least am2 + 2
                // columns, which means id2 must be at least am2 + 1.
                for (; k < g4.ColumnCount; k++)
                {
                    g4.Columns[k].Width = g3.Columns[k].Width;
                }
                g4.Columns[sh1].HeaderText = "GRAND TOTAL";
                g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

                g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g3.BackgroundColor = this.BackColor;
                g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g3.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[am1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g4.Columns[am1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[am1].SortMode = DataGridViewColumnSortMode.NotSortable;
                g4.Columns[am2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[am2].SortMode = DataGridViewColumnSortMode.NotSortable;
             
                // g5, g51, g6, g61, g7 and g71 get the same style set as g3. Only their look
                // changes here, not their columns or rows.
                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g5.BackgroundColor = this.BackColor;
                g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g51.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g51.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g51.BackgroundColor = this.BackColor;
                g51.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g51.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g51.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g51.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g51.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g51.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g51.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g6.BackgroundColor = this.BackColor;
                g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g6.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g61.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g61.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g61.BackgroundColor = this.BackColor;
                g61.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g61.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g61.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g61.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g61.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g61.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g61.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g7.BackgroundColor = this.BackColor;
                g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g71.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g71.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g71.BackgroundColor = this.BackColor;
                g71.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g71.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g71.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g71.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g71.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g71.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g71.DefaultCellStyle.WrapMode = DataGridViewTriState.False;



                // g52, g62 and g72 get the same header treatment as g2, but over the indexes gs to
                // ns.
                g52.Columns[smh].Visible = false;
                g52.Columns[eih].Visible = false;
                for (k = gs; k <= ns; k++)
                {
                    g52.Columns[k].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g52.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                g52.Columns[ee].HeaderText = "GRAND TOTAL";
                g52.Columns[gs].HeaderText = "0.00";
                g52.Columns[ns].HeaderText = "0.00";
                g52.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                g62.Columns[smh].Visible = false;
                g62.Columns[eih].Visible = false;
                for (k = gs; k <= ns; k++)
                {
                    g62.Columns[k].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g62.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // g62's header texts use the ee6, gs6 and ns6 indexes, while its alignment loop
                // above uses gs to ns.
                g62.Columns[ee6].HeaderText = "GRAND TOTAL";
                g62.Columns[gs6].HeaderText = "0.00";
                g62.Columns[ns6].HeaderText = "0.00";
                g62.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                // This sets the whole header style, so every g62 header is right-aligned, not only
                // those from gs to ns.
                g62.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g72.Columns[smh].Visible = false;
                g72.Columns[eih].Visible = false;
                for (k = gs; k <= ns; k++)
                {
                    g72.Columns[k].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g72.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                g72.Columns[ee].HeaderText = "GRAND TOTAL";
                g72.Columns[gs].HeaderText = "0.00";
                g72.Columns[ns].HeaderText = "0.00";
                g72.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

                k = 0;
                // This uses the same width rule as for g2, so each of the three grids needs at
                // least tph columns.
                for (; k < g1.ColumnCount - 1; k++)
                {
                    g52.Columns[k].Width = g1.Columns[k].Width;
                    g62.Columns[k].Width = g1.Columns[k].Width;
                    g72.Columns[k].Width = g1.Columns[k].Width;
                }


                try
                {
                    // A missing deleteOldPdf key makes Equals throw on null, and the empty catch
                    // skips the delete. printingMedia is joined straight to the file name, so it
                    // must end with a path separator. File.Delete does not throw when the file is
                    // absent.
                    if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                    {
                        string pdfPath = ConfigurationManager.AppSettings["printingMedia"];
                        File.Delete(pdfPath + "SalarySlip.pdf");
                    }
                }
                catch { }

                try
                {
                    // Every row of g1 but the last is blanked cell by cell. A failure stops the
                    // blanking but not the rest of the stage.
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        DataGridViewRow dgr = g1.Rows[i];
                        k = 0;
                        for (; k < g1.ColumnCount; k++)
                        {
                            dgr.Cells[k].Value = "";
                        }
                    }
                }
                catch { }
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                // Text is the short date string of CModule.systemDate, which the picker parses
                // back using the current culture.
                dtpDate.Text = CModule.systemDate.ToShortDateString();
                dtpSalaryUpto.Format = DateTimePickerFormat.Custom;
                dtpSalaryUpto.Text = CModule.systemDate.ToShortDateString();
                // When the form Tag contains lab and labSalaryDwm is "W" (weekly mode below), the
                // picker also shows the weekday name.
                dtpSalaryUpto.CustomFormat = Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W") ? "ddd dd-MM-yyyy" : "dd-MM-yyyy";
                dtpDate2.Format = DateTimePickerFormat.Custom;
                dtpDate2.CustomFormat = "dd-MM-yyyy";
                dtpDate2.Text = CModule.systemDate.ToShortDateString();
                dtpDate3.Format = DateTimePickerFormat.Custom;
                dtpDate3.CustomFormat = "dd-MM-yyyy";
                dtpDate3.Text = CModule.systemDate.ToShortDateString();
                dtpDate4.Format = DateTimePickerFormat.Custom;
                dtpDate4.CustomFormat = "dd-MM-yyyy";
                dtpDate4.Text = CModule.systemDate.ToShortDateString();
                dtpDate5.Format = DateTimePickerFormat.Custom;
                dtpDate5.CustomFormat = "dd-MM-yyyy";
                dtpDate5.Text = CModule.systemDate.ToShortDateString();
                dtpDate6.Format = DateTimePickerFormat.Custom;
                dtpDate6.CustomFormat = "dd-MM-yyyy";
                dtpDate6.Text = CModule.systemDate.ToShortDateString();
                dtpChequeDate6.Format = DateTimePickerFormat.Custom;
                dtpChequeDate6.CustomFormat = "dd-MM-yyyy";
                dtpChequeDate6.Text = CModule.systemDate.ToShortDateString();
                dtpStatusDate6.Format = DateTimePickerFormat.Custom;
                dtpStatusDate6.CustomFormat = "dd-MM-yyyy";
                dtpStatusDate6.Text = CModule.systemDate.ToShortDateString();
                dtpFrom7.Format = DateTimePickerFormat.Custom;
                dtpFrom7.CustomFormat = "dd-MM-yyyy";
                // The text is built as day 01 of the system month, such as "01-3-Y" for month 3 of
                // year Y, and the picker parses it back.
                dtpFrom7.Text = "01-" + CModule.systemDate.Month.ToString() +
                    "-" + CModule.systemDate.Year.ToString();
                dtpTo7.Format = DateTimePickerFormat.Custom;
                dtpTo7.CustomFormat = "dd-MM-yyyy";
                dtpTo7.Text = CModule.systemDate.ToShortDateString();
                // dt4Sunday starts at the system date and, in weekly mode, moves forward to the
                // endDow day.
                DateTime dt4Sunday = CModule.systemDate;
                // Weekly mode removes the month and year controls and moves dtpSalaryUpto to
                // column 1, row 0 of tabTop, spanning two columns.
                if (Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W"))
                {
                    cmbMonth.Visible = false;
                    nudYear.Visible = false;
                    lblSalaryFor.Text = "Salary for the Week End";
                    tabTop.Controls.Remove(cmbMonth);
                    tabTop.Controls.Remove(nudYear);
                    tabTop.SetCellPosition(dtpSalaryUpto, new TableLayoutPanelCellPosition(1, 0));
                    tabTop.SetColumnSpan(dtpSalaryUpto, 2);
                    // If the system date is not the endDow day, days are added one at a time, up
                    // to six, until the names match. From a Wednesday with endDow Sunday, that is
                    // four days. If no name matches, the date ends six days ahead.
                    if (!dt4Sunday.DayOfWeek.ToString().Equals(dtpSalaryUpto.Tag.ToString()))
                    {
                        for (int i = 1; i < 7; i++)
                        {
                            dt4Sunday = dt4Sunday.AddDays(1);
                            if (dt4Sunday.DayOfWeek.ToString().Equals(dtpSalaryUpto.Tag.ToString()))
                            {
                                break;
                            }
                        }
                    }
                    // In weekly mode formLoaded stays false until the end of the load, and
                    // cmbMonth_SelectedIndexChanged is not called here.
                    dtpSalaryUpto.Text = dt4Sunday.ToLongDateString();
                    dtpSalaryUpto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    // formLoaded is set before the direct call, so cmbMonth_SelectedIndexChanged
                    // runs with the form already marked loaded, for the month and year chosen
                    // above. The load event's sender and e are passed on.
                    formLoaded = true;
                    cmbMonth_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception ex) { }
          
            // These two lines run outside any try, after the grid stage.
            lblHelp.Text = "Help:  Click [OK] after Salary Details Changed.  Finally Click [Edit]";
            toolTip1.SetToolTip(contextMenuStrip1, "Type Emp No & Click anywhere..");
            
            try
            {
                // tabPage5 stays only when the final-approval check preselected an employee in
                // cmbEmpNo5.
                if (!LabSal) { tab.TabPages.Remove(tabPage5); }

                // The background image depends on DbModule.rensalin, and both tab pages share the
                // same Image object. A missing file throws here, so tabs 2 to 4 then stay.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage5.BackgroundImage = this.BackgroundImage;
                tab.TabPages.Remove(tabPage2);
                tab.TabPages.Remove(tabPage3);
                tab.TabPages.Remove(tabPage4);
            }
            catch (Exception ex) { }
            // Set again here so that it is true on every path that reaches this line, including
            // weekly mode and a grid stage that ended early.
            formLoaded = true;
            // The progress bar taken from the main window is hidden once loading is done.
            mainPgbar.Visible = false;
        }
    }
}
