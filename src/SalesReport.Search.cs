/*
 * Searches sales bills, shows the selected bill's lines, exports the bill list to a spreadsheet
 * and handles closing, for a form whose Tag and getPageType() decide which accounts and stored
 * procedures apply. btnSearch_Click builds one SQL batch from the filter controls, fills g1 with
 * the bills, appends a totals row, and copies those totals into g12's header texts so they act as
 * a fixed footer. It then selects the first bill and calls g1_CellClick, which loads that bill's
 * item lines into g13 (and into g6 on order pages) and can open the bill in RetailSales.
 * btnExporttoExcel_Click writes g1's rows, including the totals row, to an .xls file in the
 * configured folder and opens it. btnClose_Click clears tempSrcIds and frees this form's slot in
 * CModule.displayorder before closing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
namespace Welsaren
{
    public partial class SalesReport : Form
    {
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            string sql = "";
            // Number of decimals used in every CAST below: "2" when the display format is
            // two-place, otherwise "3".
            string fmstr = (fmtStr == "{0:0.00}") ? "2" : "3";
            decimal tamount = 0;
            decimal texp = 0;
            decimal trounded = 0;
            decimal tdisc = 0;
            decimal tnet = 0;
            decimal tnt = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g13.DataSource = null;
            DataGridViewRow row = null;
            // getPageType returns a ';'-separated string whose second part is the sales account
            // code that the WHERE clause filters on.
            string custType = getPageType();
            string[] pageTypeParts = custType.Split(Convert.ToChar(";"));
            string saleAcc = pageTypeParts[1];
            // estOn is the second value in "account in(saleAcc,estOn)". It becomes "0" only when
            // account 1 is searched with estimates included, giving in(1,0). Otherwise it repeats
            // saleAcc, and the duplicate in the IN list leaves the result unchanged.
            string estOn = (saleAcc.Equals("1") && chkEstimateAlso.Checked) ? "0" : saleAcc;
            // On the quotations page Load makes the two boxes Quotations (account 2) and Orders
            // (account 3), and the Quotations box no longer picks cancelled bills.
            bool qtn = this.Tag.ToString().ToLower().Contains("qtn");
            // On quotation pages the Cancelled box selects account 2 instead of 3, and the
            // estimate box adds account 3 to the IN list.
            if (qtn)
            {
                saleAcc = chkCancelledOnly.Checked ? "2" : "3";
                estOn = chkEstimateAlso.Checked ? "3" : saleAcc;
            }
            // Dates are built as year-month-day with no zero padding (month 3, day 5 gives "-3-5")
            // and sent to SQL Server as literals for the BETWEEN filter.
            string syear = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string eyear = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            string showCustNo = "";
            int tt = 0;
            // Restaurants that tick Wholesale search account 3 only. This overrides the values set
            // above, including those set for quotation pages.
            if (restaurant && chkWholeSale.Checked)
            {
                saleAcc = "3";
                estOn = "3";
            }
            try
            {
                // When customer numbers are shown, this fragment is spliced into the CASE so that
                // credit customers appear as "custNo,customer".
                showCustNo = (chkShowCustNo.Checked) ? "c.custNo + ','+" : "";
                // Saves the three tick boxes as "refNo2BillPage;showCustNo;sortEntryNo" flags,
                // e.g. "1;0;1". The update runs in the same batch as the search, so the choice
                // persists each time Search is pressed.
                string s = (chkRefNo2BillPage.Checked == true ? "1" : "0") + ";" + (chkShowCustNo.Checked == true ? "1" : "0") + ";" + (chkSortEntryNo.Checked == true ? "1" : "0");
                SqlCommand cmdS = new SqlCommand();
                // The search command reuses cmdT's connection and transaction, so it runs inside
                // whatever transaction cmdT currently holds.
                cmdS.Connection = cmdT.Connection;
                cmdS.Transaction = cmdT.Transaction;
                // The batch starts with an UPDATE, which returns no rows, so the SELECT's rows
                // land in ds.Tables[0]. g12.Tag is inlined as @pShowTime; when it is 1, the time
                // is appended to the Date column.
                sql = "update registrytable set entryvalue='" + s + "' where fentry='refNo2BillPage';" +
                      "declare @pShowTime tinyint;set @pShowTime=" + g12.Tag.ToString() + ";" +
                      "SELECT sm.srcId,0 'S#',entryNo 'Bill#',convert(varchar,salesDate,103)+" +
                    @"case when @pShowTime=1 then ':'+salesTime else '' end 'Date',
                    CASE WHEN sm.patientId>0 AND p.patient is not null then p.patientNo + ', ' + p.patient 
                    WHEN sm.accId>1 then " + showCustNo + @" c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END+CASE when sm.accId>1 and c.localstno='NA' then '' when sm.accId>1 then ' [Tx#:'+c.localstno+']' else '' END+
                    CASE WHEN sm.orderno='NA' then '' else ' ['+sm.orderno+']' END 'Name of Customer/Buyer',
                    sm.wSale 'E-Invc',convert(varchar,CAST(sm.amount AS DECIMAL(12," + fmstr + "))) 'Amount',";
                sql = sql + "convert(varchar,CAST(sm.discount AS DECIMAL(12," + fmstr + "))) 'Less Rs',";
                sql = sql + "convert(varchar,CAST(sm.expenses+sm.fittings AS DECIMAL(12," + fmstr + "))) 'Exp Colld',";
                sql = sql + "convert(varchar,CAST(sm.rounded AS DECIMAL(12," + fmstr + "))) 'Rounded',";
                sql = sql + "convert(varchar,CAST(sm.amount+sm.expenses+sm.fittings-sm.discount+sm.rounded " +
                            "AS DECIMAL(12," + fmstr + "))) 'Net Amount',";
                // The column order of this SELECT fixes the positions that the index fields (am,
                // dc, ex, rd, na, cd and others) refer to. Reordering or inserting columns shifts
                // every one of them.
                sql = sql + "e.employee,co.careOf,usar 'User/Login',sm.locationId,convert(varchar,cancelDate,3) " +
                            "'Cancel Date',sm.wSale 'W/Sale',sa 'S/a',";
                // 'Ac/a' is Y when any journal row exists for the bill, tested through the
                // distinct srcId join below.
                sql = sql + "case when j.srcId is null then 'N' else 'Y' end 'Ac/a',sm.account ";
                sql = sql + ",convert(varchar,CAST(sb.Taxable AS DECIMAL(12," + fmstr + "))) 'Taxable',";
                sql = sql + "convert(varchar,CAST(sb.TaxRs AS DECIMAL(12," + fmstr + "))) 'TaxRs',";
                // Packs address, state code, website, state name (KERALA when stateId is 0),
                // vehicle number and an interstate Y/N into one ';'-separated column.
                sql = sql + "c.adress+';'+c.stateCode+';'+c.website+';'+case when c.stateId=0 then 'KERALA' else " +
                            "s.fstate end+';'+sm.vehicleNo+';'+case when c.interstate=1 then 'Y' else 'N' end " +
                            "'Address Etc' ";
                sql = sql + "FROM salesMaster sm LEFT JOIN employees e ON sm.employeeId=e.employeeId ";
                sql = sql + "LEFT JOIN careOfs co ON sm.careOfId=co.careOfId LEFT JOIN users ur ON " +
                            "sm.lmyuserId=ur.userId ";
                sql = sql + "LEFT JOIN patients p ON sm.patientId=p.patientId ";
                sql = sql + "LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN states s ON c.stateId=s.stateId ";
                sql = sql + "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId ";
                sql = sql + "LEFT JOIN (select distinct(srcId) 'srcId' from journal) j ON sm.srcId=j.srcId ";
                // Per-bill item totals: Taxable is the sum of rate*quantity minus discountRs, and
                // taxRs is summed. Bills without sub rows get nulls here.
                sql = sql + "LEFT JOIN (select srcId,sum(rate*quantity-discountRs) 'Taxable',sum(taxRs) 'taxRs' " +
                            "from salesSub group by srcId)sb ON sm.srcId=sb.srcId ";
                // cancel=1 is required only when Cancelled Only is ticked outside quotation pages.
                // Every other search returns uncancelled bills only.
                sql = sql + "WHERE sm.srcId>0 and sm.account in(" + saleAcc + "," + estOn + ") AND sm.cancel=" +
                            (((chkCancelledOnly.Checked) == true && !qtn) ? "1" : "0") +
                            " AND salesDate BETWEEN '" + syear + "' AND '" + eyear + "'";
                // One text box filters by patient number in hospital mode and by the cash-name
                // mobile number otherwise. Both use the same @pPatientNo parameter.
                if (!txtPatientNo.Text.Equals(""))
                {
                    if (hospital)
                    {
                        sql = sql + " AND p.patientNo=@pPatientNo";
                    }
                    else
                    {
                        sql = sql + " AND cn.mobile=@pPatientNo";
                    }
                    cmdS.Parameters.AddWithValue("@pPatientNo", txtPatientNo.Text.Trim());
                }
                // An employee choice takes precedence: because of the else-if, the Sale To text is
                // ignored whenever an employee is selected.
                if (!cmbEmployee.Text.Equals("-Select One-"))
                {
                    DataItem vItem = (DataItem)cmbEmployee.SelectedItem;
                    string vnumber = vItem.idField.ToString();
                    sql = sql + " AND sm.employeeId=" + vnumber + "";
                }
                else if (!cmbSaleTo.Text.Trim().Equals(""))
                {
                    // Prefix match on either the credit customer name or the cash name, so typing
                    // "AB" matches "ABC Traders".
                    sql = sql + " AND (c.customer LIKE @pSaleTo+'%' OR cn.fname LIKE @pSaleTo+'%')";
                    cmdS.Parameters.AddWithValue("@pSaleTo", cmbSaleTo.Text.Trim());
                }
                if (!cmbCareOf.Text.Equals("-Select One-"))
                {
                    sql = sql + " AND co.careOf=@pCareOf";
                    cmdS.Parameters.AddWithValue("@pCareOf", cmbCareOf.Text);
                }
                if (!cmbUser.Text.Equals("-Select One-"))
                {
                    sql = sql + " AND ur.usar=@pUser";
                    cmdS.Parameters.AddWithValue("@pUser", cmbUser.Text);
                }
                // Builds an IN list from the ticked patient types and drops the trailing comma.
                // Ticking External and IP, for example, yields " AND p.patientType IN('E','I')".
                if (chkOp.Checked || chkIp.Checked || chkExternal.Checked)
                {
                    string ptype = " AND p.patientType IN(";
                    if (chkExternal.Checked)
                    {
                        ptype += "'E',";
                    }
                    if (chkOp.Checked)
                    {
                        ptype += "'O',";
                    }
                    if (chkIp.Checked)
                    {
                        ptype += "'I',";
                    }
                    sql = sql + ptype.Substring(0, ptype.Length - 1) + ")";
                }
                // Outside restaurant mode, only an exclusive Retail or Wholesale tick filters on
                // wSale. Ticking both or neither adds no condition.
                if (!restaurant)
                {
                    if (chkRetail.Checked && !chkWholeSale.Checked)
                    {
                        sql += " AND sm.wSale='N'";
                    }
                    else if (!chkRetail.Checked && chkWholeSale.Checked)
                    {
                        sql += " AND sm.wSale='Y'";
                    }
                }
                // The reference sort key removes '/' and '-' from entryNo and keeps everything
                // from the first digit onward as an int. For example, "INV/12-3" becomes "INV123",
                // then "123", then 123. A non-digit after the first digit makes the conversion
                // fail and ends in the catch below.
                string fs = (chkSortEntryNo.Checked) ? "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))" : "sm.dpNo";
                cmdS.CommandText = sql + " ORDER BY sm.salesDate," + fs;
                da.SelectCommand = cmdS;
                da.Fill(ds);
                mainPgbar.Value = 175;
                // Sums six columns over all fetched bills. After the loop, tt equals the row
                // count, which is the index the totals row gets when it is added below.
                for (tt = 0; tt < ds.Tables[0].Rows.Count; tt++)
                {
                    DataRow dr5 = ds.Tables[0].Rows[tt];
                    tamount = tamount + Decimal.Parse(dr5[am].ToString());
                    texp = texp + Decimal.Parse(dr5[dc].ToString());
                    trounded = trounded + Decimal.Parse(dr5[ex].ToString());
                    tdisc = tdisc + Decimal.Parse(dr5[rd].ToString());
                    tnet = tnet + Decimal.Parse(dr5[txv].ToString());
                    tnt = tnt + Decimal.Parse(dr5[txa].ToString());
                }
                // The totals row is a string array sized to the result's columns. Only the total
                // columns are filled; the rest stay null.
                string[] row2 = new string[ds.Tables[0].Columns.Count];
                // g12 gets na+2 columns, and each total is also written as a header text there so
                // it stays visible as a footer while g1 scrolls.
                g12.ColumnCount = na + 2;
                g12.Columns[cu].HeaderText = "T O T A L";
                row2[cu] = "T O T A L";
                row2[am] = tamount.ToString(fmtStr2);
                g12.Columns[am].HeaderText = row2[am].ToString();
                row2[dc] = texp.ToString(fmtStr2);
                g12.Columns[dc].HeaderText = row2[dc].ToString();
                row2[ex] = trounded.ToString(fmtStr2);
                g12.Columns[ex].HeaderText = row2[ex].ToString();
                row2[rd] = tdisc.ToString(fmtStr2);
                g12.Columns[rd].HeaderText = row2[rd].ToString();
                // The footer net is derived from the four sums rather than summed from its own
                // column. For example, sums of 100, 5, 3 and 0.5 give 100 - 5 + 3 + 0.5 = 98.5.
                row2[na] = (tamount - texp + trounded + tdisc).ToString(fmtStr2);
                g12.Columns[na].HeaderText = row2[na].ToString();
                row2[txv] = tnet.ToString(fmtStr2);
                row2[txa] = tnt.ToString(fmtStr2);
                ds.Tables[0].Rows.Add(row2);
                g1.DataSource = ds.Tables[0];
                g1.Columns[srh].Visible = false;
                g1.Columns[cd].Visible = (chkCancelledOnly.Checked == true);
                g1.Columns[lch].Visible = false;
                g1.Columns[emp].Visible = false;
                g1.Columns[co].Visible = false;
                // For any login user id above 1, every column after the cancel-date column is
                // hidden.
                if (DbModule.loginUserId > 1)
                {
                    for (int rr = cd + 1; rr < g1.ColumnCount; rr++)
                    {
                        g1.Columns[rr].Visible = false;
                    }
                }
                // Column widths are percentages of tabMain's width. At 1000 px, for example, the
                // serial column is 40 px and the bill-number column 120 px.
                float g1width = tabMain.Width;
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[sl].Width = (int)(System.Convert.ToInt16((g1width * 4 / 100)));
                g1.Columns[en].Width = (int)(System.Convert.ToInt16((g1width * 12 / 100)));
                g1.Columns[dt].Width = (int)(System.Convert.ToInt16((g1width * 12 / 100)));
                g1.Columns[cu].Width = (int)(System.Convert.ToInt16((g1width * 20 / 100)));
                g1.Columns[ei].Width = (int)(System.Convert.ToInt16((g1width * 5 / 100)));
                g1.Columns[ei].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[am].Width = (int)(System.Convert.ToInt16((g1width * 11 / 100)));
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = (int)(System.Convert.ToInt16((g1width * 9 / 100)));
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[ex].Width = (int)(System.Convert.ToInt16((g1width * 9 / 100)));
                g1.Columns[ex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rd].Width = (int)(System.Convert.ToInt16((g1width * 7 / 100)));
                g1.Columns[rd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[na].Width = (int)(System.Convert.ToInt16((g1width * 12 / 100)));
                g1.Columns[na].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                for (int i = na + 1; i < g1.ColumnCount; i++)
                {
                    g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                // tt still holds the totals row's index from the summing loop, so these lines
                // style only that row.
                g1.Rows[tt].MinimumHeight = 35;
                g1.Rows[tt].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[tt].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
                g1.Columns[ei].Visible = false;
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                btnJson.Enabled = false;
                // Only a wholesale-only search shows the e-invoice column, enables the JSON button
                // and switches to cell selection.
                if (!chkRetail.Checked && chkWholeSale.Checked)
                {
                    g1.Columns[ei].Visible = true;
                    btnJson.Enabled = true;
                    g1.SelectionMode = DataGridViewSelectionMode.CellSelect;
                }
                // Stops two short of RowCount, so the last two rows, including the totals row,
                // receive no serial number.
                for (tt = 0; tt < g1.RowCount - 2; tt++)
                {
                    row = g1.Rows[tt];
                    row.Cells[sl].Value = (tt + 1).ToString();
                }
                // Copies width and visibility of g1's first na+1 columns to g12 so the footer
                // totals line up under their columns.
                for (int i = 0; i < (na + 1); i++)
                {
                    g12.Columns[i].Width = g1.Columns[i].Width;
                    g12.Columns[i].Visible = g1.Columns[i].Visible;
                }
                // When at least one bill plus the trailing rows exist, the first bill is selected
                // and its lines are loaded at once. Column 0 is passed, so the bill-opening branch
                // in g1_CellClick is not taken.
                if (g1.RowCount > 2)
                {
                    g1.CurrentCell = g1.Rows[0].Cells[sl];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch (Exception f)
            {
                // Every failure shows this text, which points to the reference-number sort as the
                // usual cause.
                MessageBox.Show(f.Message.ToString() + "\nSolution: Remove Tick [Sort on Reference No.]", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mainPgbar.Visible = false;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing tempSrcIds runs first. Any exception there or below is swallowed, so
                // the form always closes.
                cmdT.CommandText = "delete from tempSrcIds;";
                cmdT.ExecuteNonQuery();
                string[] val = Tag.ToString().Split(Convert.ToChar(";"));
                // The second part of this form's Tag is matched against CModule.displayorder, and
                // only the first matching slot is reset to 0. A Tag without ';' skips the loop.
                for (int uu = 0; uu < CModule.displayorder.Length && val.Length > 1; uu++)
                {
                    if (CModule.displayorder[uu] == (int.Parse(val[1])))
                    {
                        CModule.displayorder[uu] = 0;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            Close();
        }
        /// <summary>
        /// Loads the clicked bill's item lines into g13 through a returns or sales stored
        /// procedure, fills g6 for order pages, and when Ref No is set and column 2 of g1 is
        /// clicked, opens the bill in RetailSales.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;
            DataGridViewRow row = null;
            string aKh = g1.Tag.ToString();
            string showDamage = "0";
            string sTag = "";
            string sCap = "";
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            int j = 0;
            int u = 0;
            int dam = 0;
            int dmg = 0;
            int dsl = 27;
            int drslH = 0;
            DataRow dr = null;
            sTag = this.Tag.ToString().ToLower();
            // The account code passed to the procedure is 3 on order pages, 4 on delivery pages,
            // and otherwise the current g1 row's akh cell.
            sCap = (sTag.Contains("odr")) ? "3" : ((sTag.Contains("delivery")) ? "4" : g1.CurrentRow.Cells[akh].Value.ToString());
            try
            {
                // Only rows before the last row load details, so the final row of g1 is never
                // queried.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    if (this.Tag.ToString().ToLower().Contains("returns"))
                    {
                        cmdR.CommandText = "select_salesReturnSubDetails_on_SrcId_locationId";
                        cmdR.Parameters.Clear();
                        // Returns pages read the registry flag that decides whether the Damage
                        // column is shown.
                        showDamage = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showDamageInSaleReturn'");
                    }
                    else
                    {
                        cmdR.CommandText = "select_salesSubDetails_on_SrcId_locationId_report";
                        cmdR.Parameters.Clear();
                    }
                    // Both keys come from g1's current row (its hidden srh and lch cells), not
                    // from e.RowIndex.
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g1.CurrentRow.Cells[srh].Value.ToString();
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[lch].Value.ToString();
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    cmdR.Parameters.Add("@pAkount", SqlDbType.TinyInt).Value = sCap;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g13.DataSource = ds.Tables[0];
                    mainPgbar.Value = 150;
                    // Every column from index 11 onward is hidden first. The code below re-shows
                    // only the dam column and, for returns, the Damage column.
                    for (u = 11; u < g13.ColumnCount; u++)
                    {
                        g13.Columns[u].Visible = false;
                    }
                    // For returns, dam and dmg are counted from the right end of the result; for
                    // sales, dam is fixed at column 29 and drslH is the last column.
                    if (this.Tag.ToString().ToLower().Contains("returns"))
                    {
                        dam = g13.ColumnCount - 3;
                        dmg = g13.ColumnCount - 1;
                        g13.Columns[dmg].Visible = (showDamage.Equals("1"));
                        g13.Columns[dmg].HeaderText = "Damage";
                    }
                    else
                    {
                        dam = 29;
                        drslH = g13.ColumnCount - 1;
                    }
                    // The dam column is shown when g1.Tag is "1" or in gas-agency mode.
                    g13.Columns[dam].Visible = (aKh.Equals("1") || (DbModule.gasAgency));
                    for (j = 0; j < g13.RowCount - 1; j++)
                    {
                        row = g13.Rows[j];
                        // Appends column 13's value to the product name, giving "name, value".
                        row.Cells[2].Value = (row.Cells[2].Value.ToString() + ", " + row.Cells[13].Value.ToString());
                        // With Show In Red ticked, a line turns red when column 27 differs from
                        // the drslH column.
                        if ((chkShowInRed.Checked) && !row.Cells[dsl].Value.ToString().Equals(row.Cells[drslH].Value.ToString()))
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    // In gas-agency mode, each cylinder row is matched by slNo to column 0 of g13.
                    // The first match gets "cylNo [fstatus]" in the dam column, and rows with no
                    // match keep their value.
                    if (DbModule.gasAgency)
                    {
                        cmdR.CommandText = "select_saleCylinderSub"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g1.CurrentRow.Cells[srh].Value.ToString();
                        SqlDataReader dr2 = cmdR.ExecuteReader();
                        mainPgbar.Value = 190;
                        while (dr2.Read())
                        {
                            for (j = 0; j < g13.RowCount - 1; j++)
                            {
                                row = g13.Rows[j];
                                if (dr2["slNo"].ToString().Equals(row.Cells[0].Value.ToString()))
                                {
                                    row.Cells[dam].Value = dr2["cylNo"].ToString() + " [" + dr2["fstatus"].ToString() + "]";
                                    break;
                                }
                            }
                        }
                        dr2.Close();
                    }
                }
                // g13's widths are percentages of g1's width, so both grids scale together.
                float headerH = (float)g1.Width;
                g13.Columns[0].Width = (int)(System.Convert.ToInt16((headerH * 4 / 100)));
                g13.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (u = 3; u < g13.ColumnCount; u++)
                {
                    g13.Columns[u].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                g13.Columns[2].HeaderText = "Product Name";
                g13.Columns[2].Width = (int)(System.Convert.ToInt16((headerH * 30 / 100)));
                g13.Columns[3].HeaderText = "Qty";
                g13.Columns[5].HeaderText = "Batch#";
                g13.Columns[6].HeaderText = "Exp";
                g13.Columns[7].HeaderText = "Disc Rs";
                // The dam column's header comes from g13.Tag.
                g13.Columns[dam].HeaderText = g13.Tag.ToString();
                g13.Columns[1].Visible = false;
                g13.Columns[9].Visible = false;
                g13.Columns[3].Width = (int)(System.Convert.ToInt16((headerH * 5 / 100)));
                g13.Columns[4].Width = (int)(System.Convert.ToInt16((headerH * 8 / 100)));
                g13.Columns[5].Width = (int)(System.Convert.ToInt16((headerH * 8 / 100)));
                g13.Columns[6].Width = (int)(System.Convert.ToInt16((headerH * 10 / 100)));
                g13.Columns[7].Width = (int)(System.Convert.ToInt16((headerH * 8 / 100)));
                g13.Columns[8].Width = (int)(System.Convert.ToInt16((headerH * 8 / 100)));
                g13.Columns[9].Width = (int)(System.Convert.ToInt16((headerH * 5 / 100)));
                g13.Columns[dam].Width = (int)(System.Convert.ToInt16((headerH * 20 / 100)));
                g13.Columns[dmg].Width = (int)(System.Convert.ToInt16((headerH * 7 / 100)));
                // Batch and expiry columns are shown only for medical stores.
                if (!medicalStore)
                {
                    g13.Columns[5].Visible = false;
                    g13.Columns[6].Visible = false;
                }
                // This test is case-sensitive ("Odr"), while the order test for sCap above uses
                // the lower-cased Tag.
                if (this.Tag.ToString().Contains("Odr"))
                {
                    g6.RowCount = g13.RowCount;
                    for (j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        row = g6.Rows[j];
                        dr = ds.Tables[0].Rows[j];
                        row.Cells[sl6].Value = (j + 1).ToString();
                        row.Cells[pih6].Value = dr["ProdId"].ToString();
                        row.Cells[ic6].Value = dr["partNo"].ToString();
                        row.Cells[it6].Value = dr["Product"].ToString();
                        row.Cells[sk6].Value = dr["stock"].ToString();
                        row.Cells[qy6].Value = dr["quantity"].ToString();
                        row.Cells[dq6].Value = dr["DvdQty"].ToString();
                        row.Cells[ut6].Value = dr["unit"].ToString();
                        row.Cells[rt6].Value = dr["Rate"].ToString();
                        row.Cells[tx6].Value = dr["TaxRs"].ToString();
                        row.Cells[am6].Value = dr["Amount"].ToString();
                        // The balance quantities are computed with int.Parse. A non-integer
                        // quantity throws, and the empty catch leaves g6 partly filled without a
                        // message.
                        row.Cells[ba6].Value = int.Parse(row.Cells[qy6].Value.ToString()) - int.Parse(row.Cells[dq6].Value.ToString());
                        row.Cells[to6].Value = dr["TOdrQty"].ToString();
                        row.Cells[td6].Value = dr["TDvdQty"].ToString();
                        row.Cells[tb6].Value = int.Parse(row.Cells[to6].Value.ToString()) - int.Parse(row.Cells[td6].Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
            // Runs even when loading failed. The sender check ensures the bill opens only on a
            // real g1 click, not on the call from btnSearch_Click.
            if (chkRefNo2BillPage.Checked && (sender == g1) && e.ColumnIndex == 2)
            {
                sTag = g1.CurrentRow.Cells[akh].Value.ToString();
                string bType = "";
                RetailSales rSales = new RetailSales();
                // For accounts 0 and 1, the wholesale flag and the account pick the bill type and
                // window title. Tax types start with ';', and other accounts leave bType empty
                // with the code as the title.
                if (g1.CurrentRow.Cells[ws].Value.ToString().Equals("Y"))
                {
                    if (sTag.Equals("0") || sTag.Equals("1"))
                    {
                        bType = (sTag.Equals("0") ? "normalSalesWsEstimate" : ";normalSalesWs");
                        sTag = (sTag.Equals("0") ? "Whole Sales Estimate" : "TAX Billing [Whole Sales]");
                    }
                }
                else if (g1.CurrentRow.Cells[ws].Value.ToString().Equals("N"))
                {
                    if (sTag.Equals("0") || sTag.Equals("1"))
                    {
                        bType = (sTag.Equals("0") ? "normalSalesEstimate" : ";normalSales");
                        sTag = (sTag.Equals("0") ? "Retail Sales Estimate" : "TAX Billing [Retail Sales]");
                    }
                }
                rSales.Text = sTag;
                // RetailSales receives "billNo;bType;report". A retail tax bill 12, for example,
                // gives "12;;normalSales;report".
                rSales.Tag = g1.CurrentRow.Cells[en].Value.ToString() + ";" + bType + ";report";
                rSales.ShowDialog();
            }
        }
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;
            int k = 0;
            int j = 0;
            int cR = 0;
            int rw = 0;
            int locationX = 0;
            string dEstOn = "";
            string xPath = "";
            string compName = "";
            string cmpAdr = "";
            string cmpAdr2 = "";
            string iLct = "";
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;
            Font bookAntiqua = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            Font arial12Bold = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            Font arialSmlBold = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            try
            {
                iLct = txtHeading.Text;
                // Only the three company lines are used from this reader. Rows with any other key
                // fall through the if-chain unused.
                string lp = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                            "UNION " +
                            "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = lp; SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                        compName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine"))
                        cmpAdr = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine"))
                        cmpAdr2 = dr[1].ToString();
                }
                dr.Close();
                // The output folder is prefixed directly to the file name, so the setting must end
                // with a path separator.
                xPath = ConfigurationManager.AppSettings["printingMedia"];
                mainPgbar.Value = 150;
                // rw covers every g1 row except the last, so the exported rows include the totals
                // row.
                rw = g1.RowCount - 1;
                // cR splits the export: grid columns 1 to 9 go to sheet columns 0 to 8, and
                // columns txv to txa are shifted left by cR+1 to follow them.
                cR = 10;
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 50);
                workbook.ColumnWidth(1, 80);
                workbook.ColumnWidth(2, 80);
                workbook.ColumnWidth(3, 300);
                workbook.ColumnWidth(4, 100);
                workbook.ColumnWidth(5, 100);
                workbook.ColumnWidth(6, 100);
                workbook.ColumnWidth(7, 100);
                workbook.ColumnWidth(8, 100);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(10, 100);
                workbook.ColumnWidth(11, 100);
                workbook.ColumnWidth(12, 100);
                workbook.ColumnWidth(13, 60);
                // Rows 1 to 5 hold the company heading. Rows 1 and 5 use the larger Verdana font
                // and rows 2 to 4 use Arial 12, all dark red and centred.
                for (k = 1; k <= 5; k++)
                {
                    for (j = 0; j < cR; j++)
                    {
                        workbook[k, j].Font = (k == 1 || k == 5) ? bookAntiqua : arial12Bold;
                        workbook[k, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[k, j].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                    for (j = txv; j <= txa; j++)
                    {
                        workbook[k, j - cR].Font = (k == 1 || k == 5) ? bookAntiqua : arial12Bold;
                        workbook[k, j - cR].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[k, j - cR].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                }
                workbook[1, 2].Value = compName;
                workbook[2, 2].Value = cmpAdr;
                workbook[3, 2].Value = cmpAdr2;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = arial12Bold;
                // The report heading combines the heading box and the two picker texts. dEstOn is
                // still empty at this point.
                workbook.WriteCell(5, 2, iLct + dEstOn + "[" + dtpFromDate.Text + " - " + dtpToDate.Text + "]");
                for (j = 1; j < cR; j++)
                {
                    workbook[7, j - 1].Font = arialSmlBold;
                    workbook[7, j - 1].Value = g1.Columns[j].HeaderText;
                    workbook[7, j - 1].Alignment = ExcelLibrary.Alignment.Centered;
                }
                for (j = txv; j <= txa; j++)
                {
                    workbook[7, j - cR - 1].Font = arialSmlBold;
                    workbook[7, j - cR - 1].Value = g1.Columns[j].HeaderText;
                    workbook[7, j - cR - 1].Alignment = ExcelLibrary.Alignment.Centered;
                }
                k = 0;
                // Bill rows start at sheet row 8, below the column headers written on row 7.
                locationX = 8;
                while (k < rw)
                {
                    row = g1.Rows[k];
                    for (j = 1; j < cR; j++)
                    {
                        workbook[locationX, j - 1].Value = (row.Cells[j].Value != null) ? row.Cells[j].Value.ToString() : "";
                        if (!workbook[locationX, j - 1].Value.ToString().Equals(""))
                        {
                            // The first sheet column is overwritten with a running serial number,
                            // so the totals row also gets one.
                            if ((j - 1) == 0)
                            {
                                workbook[locationX, j - 1].Value = (k + 1);
                                workbook[locationX, j - 1].Format = "0";
                                workbook[locationX, j - 1].Alignment = ExcelLibrary.Alignment.Centered;
                            }
                            if ((j - 1) == (ei - 1))
                            {
                                workbook[locationX, j - 1].Alignment = ExcelLibrary.Alignment.Centered;
                            }
                            else if (j >= am)
                            {
                                workbook[locationX, j - 1].Value = double.Parse(workbook[locationX, j - 1].Value.ToString());
                                workbook[locationX, j - 1].Format = fmtStr == "{0:0.00}" ? "0.00" : "0.000";
                                workbook[locationX, j - 1].Alignment = ExcelLibrary.Alignment.Right;
                            }
                        }
                    }
                    for (j = txv; j <= txa; j++)
                    {
                        workbook[locationX, j - cR - 1].Value = (row.Cells[j].Value != null) ? row.Cells[j].Value.ToString() : "";
                        if (!workbook[locationX, j - cR - 1].Value.ToString().Equals(""))
                        {
                            workbook[locationX, j - cR - 1].Value = double.Parse(workbook[locationX, j - cR - 1].Value.ToString());
                            workbook[locationX, j - cR - 1].Format = fmtStr == "{0:0.00}" ? "0.00" : "0.000";
                            workbook[locationX, j - cR - 1].Alignment = ExcelLibrary.Alignment.Right;
                        }
                    }
                    k++;
                    locationX++;
                }
                // locationX-1 is the last written row, which is the totals row, so it is styled
                // bold dark red.
                for (j = 0; j <= cR; j++)
                {
                    workbook[(locationX - 1), j].Font = arial12Bold;
                    workbook[(locationX - 1), j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }
                for (j = txv; j <= txa; j++)
                {
                    workbook[(locationX - 1), j - cR].Font = arial12Bold;
                    workbook[(locationX - 1), j - cR].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }
                try
                {
                    // The file is overwritten on each export and opened with its associated
                    // program through the shell.
                    FileStream newFile = new FileStream(xPath + "Sales_Report.xls", FileMode.Create);
                    workbook.Save(newFile);
                    newFile.Close();
                    Process p = new Process();
                    ProcessStartInfo psi = new ProcessStartInfo(xPath + "Sales_Report.xls");
                    p.StartInfo = psi;
                    p.Start();
                }
                catch (Exception oo)
                {
                    // Exceptions whose text mentions "privilege" get advice to choose another
                    // drive. Other errors show the message together with the folder path.
                    dEstOn = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((oo.ToString().Contains("privilege")) ? dEstOn : oo.Message.ToString() + " " + xPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ee)
            {
                string s1 = "Error: ";
                s1 += ee.Message;
                s1 += " Line: ";
                s1 += ee.Source;
                MessageBox.Show(s1, "Error");
            }
            mainPgbar.Visible = false;
        }
        private void chkOp_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking OP ticks IP, unticking IP ticks External, and unticking External ticks OP.
            if (sender == chkOp && !chkOp.Checked)
            {
                chkIp.Checked = true;
            }
            if (sender == chkIp && !chkIp.Checked)
            {
                chkExternal.Checked = true;
            }
            if (sender == chkExternal && !chkExternal.Checked)
            {
                chkOp.Checked = true;
            }
            // External patients filter by care-of, so the care-of combo replaces the employee
            // combo while External is ticked.
            if (chkExternal.Checked == true)
            {
                cmbEmployee.Visible = false;
                cmbCareOf.Visible = true;
            }
            else
            {
                cmbEmployee.Visible = true;
                cmbCareOf.Visible = false;
            }
        }
    }
}
