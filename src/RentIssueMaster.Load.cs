/*
 * Sets up the rent issue form when it loads, closes it, and clears zero-valued boxes when they get
 * focus. The load handler first prepares three commands on the shared DbModule connection and
 * finds the main window's status-strip progress bar. It then runs three text queries in a fixed
 * order, each read to the end and closed before the next. The rows fill settings fields, labels,
 * combo boxes, the autocomplete lists and control Tags. Last, it sizes, blanks and styles the
 * entry and list grids, sets the date pickers and time boxes, and loads the background image. The
 * exit handler frees this form's slot in CModule.displayorder before closing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary.CompoundDocumentFormat;
using ExcelLibrary.SpreadSheet;
using System.Management;
using Microsoft.Win32;
using System.Collections.Generic;

using System.Drawing.Drawing2D;

namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
    /// <summary>
    /// Runs once per form load, and the order of steps matters. The first query must finish before
    /// the second is built, because the second joins in account ids that the first one stores. Grid
    /// column widths come from the entry textboxes, so those boxes must already have their final
    /// widths. Any exception in the query block is swallowed, so the form can still open with lists
    /// and labels only partly filled.
    /// </summary>
    private void ReceiptsPayments_Load(object sender, EventArgs e)
    {
        // One reader variable serves all three queries. Each reader is closed before the next
        // ExecuteReader, because the commands share DbModule.con and a SqlConnection allows only
        // one open reader unless multiple active result sets are enabled.
        SqlDataReader dr = null;
        DataGridViewRow roww = null;
        // cmdR and cmdW are form fields, set up here for stored-procedure calls on the shared
        // connection. cmdT keeps the default text command type because it runs the SQL strings
        // built below.
        cmdR = new SqlCommand();
        cmdR.Connection = DbModule.con;
        cmdR.CommandType = CommandType.StoredProcedure;
        cmdW = new SqlCommand();
        cmdW.Connection = DbModule.con;
        cmdW.CommandType = CommandType.StoredProcedure;

        cmdT = new SqlCommand();
        cmdT.Connection = DbModule.con;

        try
        {
            // Finds the open form named "MainForm" and takes the fourth item (index 3) of its
            // "statusStrip" control as the progress bar. If any step fails, the exception is
            // swallowed and mainPgbar keeps whatever it held before.
            Form mainFormOpenForms = (Form)System.Windows.Forms.Application.OpenForms["MainForm"];
            StatusStrip ssr = (StatusStrip)mainFormOpenForms.Controls["statusStrip"];
            mainPgbar = (ToolStripProgressBar)ssr.Items[3];
        }
        catch (Exception)
        { }

        // Progress runs on a scale of 0 to 200. It is 25 here, 100 once the first query returns,
        // 150 after the second and third, and it is hidden at the end of the load.
        mainPgbar.Maximum = 200;
        mainPgbar.Visible = true;
        mainPgbar.Value = 25;

        try
        {
            // Repeats the same lookup to keep the status strip itself in mainSstip.
            Form mainFormOpenForms = (Form)System.Windows.Forms.Application.OpenForms["MainForm"];
            mainSstip = (StatusStrip)mainFormOpenForms.Controls["statusStrip"];
        }
        catch (Exception)
        { }

        // cs receives the slNoFollowsYear setting. It is used only to format the two entry numbers
        // after the first query.
        string cs = "";
        // The "-Select One-" placeholder is added after the real statuses, so it is the last item,
        // and it is also shown as the starting text.
        cmbStatus6.Items.Add("Ready for Issue"); cmbStatus6.Items.Add("With Customer"); cmbStatus6.Items.Add("Under Repair");
        cmbStatus6.Items.Add("-Select One-");
        cmbStatus6.Text = "-Select One-";
        try
        {
            // Every branch returns two columns, a key and a value: registry settings, this
            // location's counters, one 'cy' row per rent category, and a 'cg' row carrying the
            // name of the category whose id is in cmbCategory6.Tag. That Tag must already hold an
            // id; if it is null, ToString throws and the whole query block is skipped.
            string qry = "select * from registryTable where fentry in('paisaHas2DigitsOnly','singleRtBook','dfA/cCatId',"
            + "'charity','paymentOnApprovalOnly','askB4SavingIm','slNoFollowsYear',"
            + "'reportContentBold','reportContentSize','showBorderInLogoPdf',"
            + "'discountRcvdId','discountAllowedId','bankChargesCollectedId','bankChargesPaidId',"
            + "'interestPaidAccId','interestReceivedAccId',"
            + "'drcRateToday','purchaseAccId','showCustomerListOnLetter','mainIncAccId',"
            + "'dfCustomerLetter')"
            + " UNION SELECT fentry,entryValue FROM locations WHERE fentry in('receiptNo','voucherNo','rentIssueNo') AND locationId=" + DbModule.loginLocationId
            + " UNION SELECT 'cy' 'fentry',fcategory 'entryValue' FROM rentcategory"
            + " UNION SELECT 'cg' 'ftype',fcategory 'entryValue' from rentcategory where catId=" + cmbCategory6.Tag.ToString();
            cmdT.CommandText = qry;
            dr = cmdT.ExecuteReader();
            mainPgbar.Value = 100;
            // Each row sets one field or control, chosen by the key in column 0. A key with no row
            // in the tables leaves its field at its earlier value.
            while (dr.Read())
            {
                if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                {
                    // Example: a stored value of "1" gives "{0:0.00}", so 12.5 formats as 12.50.
                    // Any other value gives "{0:0.000}", so 12.5 formats as 12.500.
                    fmtStr = ((dr[1].ToString() == "1") ? "{0:0.00}" : "{0:0.000}");
                }
                else if (dr[0].ToString().Equals("charity"))
                {
                    // Like the other flags below, charity is true only when the stored value is
                    // exactly "1". Text such as "true" or "Y" yields false.
                    charity = (dr[1].ToString() == "1");
                }
                else if (dr[0].ToString().Equals("askB4SavingIm"))
                {
                    askB4SavingIm = (dr[1].ToString() == "1");
                }
                else if (dr[0].ToString().Equals("dfCustomerLetter"))
                {
                    // The default customer letter goes straight into txtLetter. The second query
                    // then uses that text to filter the customer list.
                    txtLetter.Text = dr[1].ToString();
                }else if (dr[0].ToString().Equals("reportContentBold"))
                {
                    reportContentBold = dr[1].ToString();
                }else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                {
                    showBorderInLogoPdf = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("slNoFollowsYear"))
                {
                    // Stored only in the local cs, not in a field.
                    cs = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("rentIssueNo"))
                {
                    // rentIssueNo, receiptEntryNo and voucherEntryNo come from the locations table
                    // for DbModule.loginLocationId, so each location keeps its own counters.
                    rentIssueNo = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("receiptNo"))
                {
                    receiptEntryNo = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("voucherNo"))
                {
                    voucherEntryNo = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("showCustomerListOnLetter")) {
                    showCustomerListOnLetter = dr[1].ToString() == "1";
                }
                else if (dr[0].ToString().Equals("bankChargesPaidId"))
                {
                    bankChargesPaidId = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("bankChargesCollectedId"))
                {
                    bankChargesCollectedId = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("discountRcvdId"))
                {
                    discountRcvdId = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("discountAllowedId"))
                {
                    // The discount-allowed account id is kept in txtLessRs2.Tag rather than a
                    // field. The second query reads it back from that Tag.
                    txtLessRs2.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("interestPaidAccId"))
                {
                    interestPaidAccId = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("interestReceivedAccId"))
                {
                    interestReceivedAccId = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("mainIncAccId"))
                {
                    // The main income account id is kept in txtAdvance.Tag.
                    txtAdvance.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("cy"))
                {
                    // Adds one combo item for each rentcategory row.
                    cmbCategory6.Items.Add(dr[1].ToString());
                }
                else if (dr[0].ToString().Equals("cg"))
                {
                    // The Tag held a category id when the query was built. After this row is read,
                    // it holds that category's name instead.
                    cmbCategory6.Tag = dr[1].ToString();
                }
            }
            dr.Close();

            // The placeholder is appended after all categories, so it ends up as the last item.
            cmbCategory6.Items.Add("-Select One-");
            cmbCategory6.Text = "-Select One-";
            // Both entry numbers are built from this location's counters combined with the
            // slNoFollowsYear value kept in cs.
            txtEntryNo.Text = DbModule.getEntryNoWithYear2(rentIssueNo, cs);
            txtEntryNo2.Text = DbModule.getEntryNoWithYear2(receiptEntryNo, cs);
            // Clearing the parameters first keeps @customerLetter from being added twice.
            // Asterisks are stripped and the SQL appends '%', so a letter of "A*" becomes the
            // pattern "A%" and matches customers whose names start with A.
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@customerLetter", txtLetter.Text.Replace("*", ""));
            // Returns (ftype, fentry) pairs: names for six account ids, account categories other
            // than 'Receipt/Payment', cash counter captions, customers with csb of C or B, and
            // 'pn'/'pa' marker rows when the logged-in user has those permissions. Sorting by
            // ftype then fentry makes the customers arrive in alphabetical order.
            cmdT.CommandText = " select 'bp' 'ftype',account 'fentry' from accounts where accId=" + bankChargesPaidId
           + " UNION select 'bc' 'ftype',account 'fentry' from accounts where accId=" + bankChargesCollectedId
           + " UNION select 'dr' 'ftype',account 'fentry' from accounts where accId=" + discountRcvdId
           + " UNION select 'da' 'ftype',account 'fentry' from accounts where accId=" + txtLessRs2.Tag.ToString()
           + " UNION select 'ip' 'ftype',account 'fentry' from accounts where accId=" + interestPaidAccId
           + " UNION select 'ir' 'ftype',account 'fentry' from accounts where accId=" + interestReceivedAccId
           + " UNION select 'ac' 'ftype',fcategory 'fentry' from accountcategories where fcategory<>'Receipt/Payment'"
          + " UNION  select 'cc' 'ftype',caption 'fentry' from cashCounterCaptions"
           + " UNION select 'cu' 'ftype',customer 'fentry' from customers where csb in('C','B') and customer like @customerLetter"
           + "+'%' UNION select 'pn' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId
           + "     and permissionId=(select permissionid from permissionss where permission='SALES EDIT AFTER PRINT')"//pn permision to edit sales after print
           + " UNION select 'pa' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId where "
           + " ur.permissionId in (SELECT permissionId FROM permissionss WHERE permission in('Payments without Approval')) and "
           + " ur.userId=" + DbModule.loginUserId + " ORDER BY ftype,fentry";

            dr = cmdT.ExecuteReader();
            mainPgbar.Value = 150;
            while (dr.Read())
            {
                // Rows whose name column is NULL are skipped, so the matching label keeps its
                // designer text.
                if (dr[1] != System.DBNull.Value)
                {
                    if (dr["ftype"].ToString().Equals("dr"))
                    {
                        lblAcName.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("bp"))
                    {
                        // The bank-charges-paid account name is shown on two labels.
                        lblAcName2.Text = dr[1].ToString();
                        lblAcName3.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("sa"))
                    {
                        lblAcName4.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("pp"))
                    {
                        lblAcName5.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("da"))
                    {
                        lblAcName6.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("bc"))
                    {
                        lblAcName7.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("pc"))
                    {
                        lblAcName8.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("ip"))
                    {
                        lblAcName9.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("ir"))
                    {
                        lblAcName10.Text = dr[1].ToString();
                    }
                    else if (dr["ftype"].ToString().Equals("cc"))
                    {
                        // Cash counter captions are collected in acList.
                        acList.Add(dr[1].ToString());
                    }
                    else if (dr["ftype"].ToString().Equals("pn"))
                    {
                        // If no 'pn' row is returned, btnEdit2.Tag is left as it was.
                        btnEdit2.Tag = "1";
                    }
                    else if (dr["ftype"].ToString().Equals("cu"))
                    {
                        // Customers are added in the query's sorted order. The "CASH" text is set
                        // only after this loop.
                        cmbSaleTo.Items.Add(dr[1].ToString());
                    }
                }
            }
            dr.Close();
            cmdT.Parameters.Clear();
            cmbSaleTo.Text = "CASH";//set after adding CUSTOMERS LIST
            lblSaleTo.Tag = "1";

            // Stock rows with curstock above zero at the login location are joined with ';' as
            // stockId;item;code;rent;rentfor;curstock. The stock row's rent is used when it is
            // above 0, otherwise the item's rent: a stock rent of 0 and an item rent of 150 give
            // 150. Employee rows are joined as id;name;number. Column 1 holds the code or employee
            // number, and column 2 holds the tag.
            qry = "select convert(varchar,s.stockId)+';'+r.fitem+';'+s.code+';'+convert(varchar,case when s.rent>0 then s.rent else r.rent end)+';'+c.rentfor+';'+"
                + "convert(varchar,s.curstock),s.code,'sk' 'ftype'"
                + " from rentitemsStock s join rentitems r join rentcategory c on r.catId=c.catId on s.itemId=r.itemId "
                + " where s.curstock>0 and s.locationId=" + DbModule.loginLocationId
                + " UNION select convert(varchar,e.employeeId)+';'+e.employee+';'+e.employeeNo,employeeNo,'sm' 'ftype' from employees e "
                + " where e.employeeId>1"; //1 for misc
            cmdT.CommandText = qry;
            dr = cmdT.ExecuteReader();

            mainPgbar.Value = 150;
            while (dr.Read())
            {
                // Column 2 takes its name, ftype, from the first SELECT. The alias 'ftype' in the
                // second part does not rename it, and the loop reads it by index anyway.
                if (dr[2].ToString().Equals("sk"))
                {
                    // The code feeds the autocomplete list. acAcNoList2 pairs the full ';'-joined
                    // detail string with that code.
                    acAcNoList.Add(dr[1].ToString());
                    acAcNoList2.Add(dr[0].ToString(), dr[1].ToString());
                }
                else if (dr[2].ToString().Equals("sm"))
                {
                    // Employee numbers go into their own pair of lists, kept apart from the stock
                    // codes.
                    empNoList.Add(dr[1].ToString());
                    empNoList2.Add(dr[0].ToString(), dr[1].ToString());
                }
            }
            dr.Close();
            // setAutoComplete is called only after all four lists are filled, so it sees the
            // complete data.
            setAutoComplete();

        }
        catch (Exception)
        {
        }

        // Every picker shows dd-MM-yyyy and starts from CModule.systemDate rather than the machine
        // clock. The long date string is parsed by the picker when Text is set.
        dtpDate.Format = DateTimePickerFormat.Custom;
        dtpDate.CustomFormat = "dd-MM-yyyy";
        dtpDate.Text = CModule.systemDate.ToLongDateString();
        dtpDate2.Format = DateTimePickerFormat.Custom;
        dtpDate2.CustomFormat = "dd-MM-yyyy";
        dtpDate2.Text = CModule.systemDate.ToLongDateString();
        dtpDate22.Format = DateTimePickerFormat.Custom;
        dtpDate22.CustomFormat = "dd-MM-yyyy";
        dtpDate22.Text = CModule.systemDate.ToLongDateString();
        dtpDate23.Format = DateTimePickerFormat.Custom;
        dtpDate23.CustomFormat = "dd-MM-yyyy";
        dtpDate23.Text = CModule.systemDate.ToLongDateString();
        dtpFrom4.Format = DateTimePickerFormat.Custom;
        dtpFrom4.CustomFormat = "dd-MM-yyyy";
        // From-dates start on the first of the system month. Neither part is zero-padded, so month
        // 3 gives "01-3-" followed by the year.
        dtpFrom4.Text = "01-" + CModule.systemDate.Month + "-"
            + CModule.systemDate.Year;
        dtpTo4.Format = DateTimePickerFormat.Custom;
        dtpTo4.CustomFormat = "dd-MM-yyyy";
        dtpTo4.Text = CModule.systemDate.ToLongDateString();
        dtpFrom5.Format = DateTimePickerFormat.Custom;
        dtpFrom5.CustomFormat = "dd-MM-yyyy";
        dtpFrom5.Text = CModule.systemDate.ToLongDateString();
        dtpTo5.Format = DateTimePickerFormat.Custom;
        dtpTo5.CustomFormat = "dd-MM-yyyy";
        dtpTo5.Text = CModule.systemDate.ToLongDateString();
        dtpFrom7.Format = DateTimePickerFormat.Custom;
        dtpFrom7.CustomFormat = "dd-MM-yyyy";
        dtpFrom7.Text = "01-" + CModule.systemDate.Month + "-"
            + CModule.systemDate.Year;
        dtpTo7.Format = DateTimePickerFormat.Custom;
        dtpTo7.CustomFormat = "dd-MM-yyyy";
        dtpTo7.Text = CModule.systemDate.ToLongDateString();
        // Hour and minute are joined with a dot and no padding. At 9:05 this gives "9.5", and at
        // 14:30 it gives "14.30".
        txtTime.Text = DateTime.Now.Hour + "." + DateTime.Now.Minute;
        txtTime2.Text = txtTime.Text;
        txtTime22.Text = txtTime.Text;
        // g1 gets 20 rows and columns 0 through eih0, so eih0 must be the highest g1 column index
        // and every other index constant must stay below it.
        g1.RowCount = 20;
        g1.ColumnCount = eih0 + 1;
        txtSL.Text = "1";
        // Columns skh0, eih0 and csh0 hold hidden data and are never shown. Visible columns are 3
        // pixels wider than the textbox above them, so each grid column lines up under its entry
        // box.
        g1.Columns[skh0].Visible = false;
        g1.RowHeadersWidth = btnX0.Width;
        g1.Columns[sl0].Width = txtSL.Width + 3;
        g1.Columns[cd0].Width = txtCode.Width + 3;
        g1.Columns[it0].Width = txtItemName.Width + 3;
        g1.Columns[st0].Width = txtStatus.Width + 3;
        g1.Columns[rf0].Width = txtRentFor.Width + 3;
        g1.Columns[en0].Width = txtEmpNo.Width + 3;
        g1.Columns[eih0].Visible = false;
        g1.Columns[ee0].Width = txtEmpName.Width + 3;
        g1.Columns[rt0].Width = txtRate.Width + 3;
        g1.Columns[qy0].Width = txtQty.Width + 3;

        g2.RowHeadersWidth = btnX0.Width;
        // g12 gets six columns, and column 4 is set to 400 pixels wide.
        g12.ColumnCount = 6;
        g12.Columns[4].Width = 400;

        g1.Columns[csh0].Visible = false;
        g2.RowCount = 20;
        // rt2 must be the highest g2 column index. Columns skh2, eih2, rt2, qyh2 and ee2 are
        // hidden.
        g2.ColumnCount = rt2 + 1;
        g2.Columns[skh2].Visible = false;
        g2.Columns[eih2].Visible = false;
        g2.Columns[rt2].Visible = false;
        g2.RowHeadersWidth = btnX2.Width;
        g2.Columns[sl2].Width = txtSL2.Width + 3;
        g2.Columns[cd2].Width = txtCode2.Width + 3;
        g2.Columns[it2].Width = txtItemName2.Width + 3;
        g2.Columns[yn2].Width = txtReturn2.Width + 3;
        g2.Columns[dt2].Width = dtpDate22.Width + 3;
        g2.Columns[tm2].Width = txtTime22.Width + 3;
        g2.Columns[du02].Width = txtDur02.Width + 3;
        g2.Columns[du2].Width = txtDur2.Width + 3;
        g2.Columns[qy2].Width = txtQty2.Width + 3;
        g2.Columns[en2].Width = txtEmpNo2.Width + 3;
        g2.Columns[am2].Width = txtAmount2.Width + 3;
        g2.Columns[qyh2].Visible = false;
        g2.Columns[ee2].Visible = false;

        // g22 is a one-row totals strip with the same columns as g2. Copying each width keeps its
        // cells aligned under g2, which is why the copy loop must run after g2's widths are set.
        // Its header texts carry the "GRAND TOTAL" caption and the running amount, which starts at
        // 0.00.
        g22.RowCount = 1;
        g22.ColumnCount = g2.ColumnCount;
        g22.Columns[skh2].Visible = false;
        g22.Columns[rt2].Visible = false;
        g22.RowHeadersWidth = btnX2.Width;
        for (int i = 0; i < g22.ColumnCount; i++)
        {
            g22.Columns[i].Width = g2.Columns[i].Width;
        }
        g22.Columns[it2].HeaderText = "GRAND TOTAL";
        g22.Columns[am2].HeaderText = "0.00";
        // Every row except the last gets empty strings in all cells. Later reads of
        // Value.ToString() on these cells then get "" rather than failing on null.
        for (int i = 0; i < g1.RowCount - 1; i++)
        {
            roww = g1.Rows[i];
            for (int j = 0; j < g1.ColumnCount; j++)
            {
                roww.Cells[j].Value = "";
            }
        }
        for (int i = 0; i < g2.RowCount - 1; i++)
        {
            roww = g2.Rows[i];
            for (int j = 0; j < g2.ColumnCount; j++)
            {
                roww.Cells[j].Value = "";
            }
        }
        // Grids g1 through g7 are set to EditProgrammatically, so their cells change only from
        // code. The user types into the textboxes above them instead. Every grid shares the same
        // fonts, colours and selection style.
        g1.EditMode = DataGridViewEditMode.EditProgrammatically;
        g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g1.BackgroundColor = this.BackColor;
        g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g1.Columns[sl0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g1.Columns[qy0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g1.Columns[en0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g1.Columns[ee0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        g2.EditMode = DataGridViewEditMode.EditProgrammatically;
        g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g2.BackgroundColor = this.BackColor;
        g2.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g2.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g2.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[yn2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[dt2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[tm2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[du02].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[du2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[qy2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[en2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g2.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        g3.EditMode = DataGridViewEditMode.EditProgrammatically;
        g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g3.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g3.BackgroundColor = this.BackColor;
        g3.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g3.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g3.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g3.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g4.EditMode = DataGridViewEditMode.EditProgrammatically;
        g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g4.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g4.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g4.BackgroundColor = this.BackColor;
        g4.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g4.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g4.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g4.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g4.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        // g42 is a one-row totals strip with ten columns. Column 3 carries the "TOTAL" caption and
        // column 7 the running amount, which starts at 0.00.
        g42.RowCount = 1;
        g42.ColumnCount = 10;
        g42.Columns[3].HeaderText = "TOTAL";
        g42.Columns[7].HeaderText = "0.00";
        g5.EditMode = DataGridViewEditMode.EditProgrammatically;
        g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g5.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g5.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g5.BackgroundColor = this.BackColor;
        g5.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g5.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g5.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g5.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g5.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

        // Seven columns, as the receipts list has: on a shown grid, Mono gives a column added later no cell in this row.
        g52.ColumnCount = 7;
        g52.RowCount = 1;
        g52.Columns[3].Width = 450;
        g42.Columns[4].HeaderText = "0.00";
        // This wide header is used as the caption for the advance and cash total.
        g52.Columns[3].HeaderText = "Amount Received as Advance & Payment in Cash";
        g6.EditMode = DataGridViewEditMode.EditProgrammatically;
        g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g6.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g6.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g6.BackgroundColor = this.BackColor;
        g6.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g6.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g6.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g6.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g6.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g7.EditMode = DataGridViewEditMode.EditProgrammatically;
        g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g7.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g7.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        g7.BackgroundColor = this.BackColor;
        g7.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
        g7.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
        g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
        g7.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkOrange;
        g7.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
        g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        g7.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        g42.RowCount = 1;
        g42.ColumnCount = 10;
        g42.Columns[3].HeaderText = "TOTAL";
        g42.Columns[7].HeaderText = "0.00";
        try
        {
            // The image comes from the Images folder beside the executable, and the file is chosen
            // by DbModule.rensalin. If the file is missing, FromFile throws and the tab removal,
            // current cell and focus below are all skipped.
            this.BackgroundImage =
                System.Drawing.Image.FromFile
                (System.Windows.Forms.Application.StartupPath + "\\Images\\"
                + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            // The same image object is shared by the form and four tab pages.
            tabPage0.BackgroundImage = this.BackgroundImage;
            tabPage2.BackgroundImage = this.BackgroundImage;
            tabPage5.BackgroundImage = this.BackgroundImage;
            tabPage7.BackgroundImage = this.BackgroundImage;
            // tabPage5 is removed from the tab control after its background has been set.
            tabControl1.TabPages.Remove(tabPage5);
            // Places the grid cursor on row g1R in the code column and focuses the code box, so
            // typing starts with an item code.
            g1.CurrentCell = g1.Rows[g1R].Cells[cd0];
            txtCode.Focus();
        }
        catch (Exception)
        {
        }
        // The help text is three numbered steps, split across lines with "\n".
        lblHelp0.Text = "1. Type/Select Customer [for Selecting Register as Customer in Customers->New Customer Page]"
                + "\n2. Type First Letter of Item Code under [Code/No] Box, then Select Item using Mouse. Press ENTER KEY to Move Down"
                + "\n3. Repeat the [Step 2] for Items more than One.    4. Finally Click OK [How to Edit? Click Help]";
        lblItemName2.Text = "*Item Name" + "\n[Type Y against Returning Item]";
        // formLoaded is set to true only at the very end, after every list, label and grid has
        // been filled. searchActive starts as false.
        formLoaded = true;
        searchActive = false;
        mainPgbar.Visible = false;
    }
        /// <summary>
        /// Expects this.Tag in the form "text;number". It clears the first CModule.displayorder
        /// slot that equals the number; for example, a Tag of "x;4" sets the first slot holding 4
        /// to 0. A Tag with no ';' skips the loop. A null Tag or a number that fails to parse shows
        /// the error message, and the form still closes.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
    {
        try
        {
            string[] s = this.Tag.ToString().Split(';');
            for (int i = 0; i < CModule.displayorder.Length && s.Length > 1; i++)
            {
                if (CModule.displayorder[i] == Int32.Parse(s[1]))
                {
                    CModule.displayorder[i] = 0;
                    break;
                }
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message.ToString());
        }
        Close();
    }

        /// <summary>
        /// One Enter handler is shared by six textboxes. When a box's text parses to zero, as "0"
        /// or "0.00" do, it is emptied so the user can type a fresh value. Text that is not a
        /// number, or is empty, makes float.Parse throw; the exception is swallowed and the text
        /// stays unchanged.
        /// </summary>
        private void txtAdvance_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAdvance)
                { if (float.Parse(txtAdvance.Text) == 0) { txtAdvance.Text = ""; } }
                else if (sender == txtTime) { if (float.Parse(txtTime.Text) == 0) { txtTime.Text = ""; } }
                else if (sender == txtTime22) { if (float.Parse(txtTime22.Text) == 0) { txtTime22.Text = ""; } }
                else if (sender == txtDur2) { if (float.Parse(txtDur2.Text) == 0) { txtDur2.Text = ""; } }
                else if (sender == txtPayment2) { if (float.Parse(txtPayment2.Text) == 0) { txtPayment2.Text = ""; } }
                else if (sender == txtLessRs2) { if (float.Parse(txtLessRs2.Text) == 0) { txtLessRs2.Text = ""; } }
            }
            catch (Exception) { }
        }
    }
}
