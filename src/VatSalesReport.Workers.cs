/*
 * Builds and exports the VAT sales report tabs of a Windows Forms screen: one handler copies a
 * grid into an Excel workbook and opens it, and two background workers run SQL Server queries that
 * fill datasets for invoice-wise and item-wise tax listings. Both workers pick sale or
 * sales-return tables from the form's Tag, build a count query and then a detail query, and share
 * the command object cmdT. The count sets g3RowCount or g4RowCount, and the adapters fill ds3 or
 * ds4. When a worker ends, its completion handler stops the shared timer1 and calls that tab's
 * search handler. The master date pickers push their text to the per-tab pickers.
 */
using System;
using System.Management;
using System.Configuration;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExcelLibrary;
using System.IO;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Globalization;
using SysPath = System.IO.Path;
using System.Diagnostics;
namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        private void btnExcel6_Click(object sender, EventArgs e)
        {
            // r1 walks grid rows, r9 walks sheet rows, c1 walks the title rows; rows and cols hold
            // the grid size.
            int r1 = 0, c1 = 0, r9 = 0, rows = 0, cols = 0;
            string errMsg = "",print="",cname="",cad1="",cad2="",capt="";
             ExcelDocument wb = new ExcelDocument();
            Font h = new Font("Verdana", 14, FontStyle.Bold) ;
            Font h1 = new Font("Arial", 12, FontStyle.Bold);
            Font fd = new Font("Arial", 10, FontStyle.Bold);
            DataGridViewRow r;
            try
            {
                capt = txtCaption6.Text;
                cname = DbModule.companyName;
                cad1 = DbModule.secondLine;
                cad2 = DbModule.thirdLine;
                print = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // The grid's last row is left out of the export, so a grid showing N rows writes
                // N-1 data rows.
                rows = g6.RowCount - 1; cols = g6.ColumnCount;

                 // The cast needs the parent form to be a MainForm; any other parent throws, and
                 // the outer catch reports it.
                 wb.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;

                wb.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                wb.ColumnWidth(0, 60);  
                wb.ColumnWidth(1, 90);  
                wb.ColumnWidth(2, 90);
                wb.ColumnWidth(3, 250);
                wb.ColumnWidth(4, 110);
                wb.ColumnWidth(5, 140);
                wb.ColumnWidth(6, 90);
                wb.ColumnWidth(7, 100);
                wb.ColumnWidth(8, 100);
                wb.ColumnWidth(9, 100);
                wb.ColumnWidth(c31, 100);
                
                // Rows 1 to 5 form the title block: rows 1 and 5 get the larger Verdana font, rows
                // 2 to 4 Arial 12, and every cell is dark red and centred across all grid columns.
                c1 = 1;
                while  (c1 <= 5)
                {
                    for (int col = 0; col < cols; col++)
                    {
                        if(c1==1 || c1==5) wb[c1, col].Font = h;
                        else wb[c1, col].Font = h1;
                        wb[c1, col].ForeColor = ExcelColor.DarkRed;
                        wb[c1, col].Alignment = Alignment.TopCenter;
                    }
                    
                    c1++;
                }
                // Company name and the two address lines go in column 2 of rows 1 to 3, row 4 is
                // blank and the caption sits in row 5, leaving row 6 empty before the headers.
                wb[1, 2].Value = cname;
                wb[2, 2].Value = cad1;
                wb[3, 2].Value = cad2;
                wb.WriteCell(4, 2, "");
                wb[5, 2].Font = h1;
                wb.WriteCell(5, 2,  capt);
                for (int col = 0; col < cols; col++)
                {
                    wb[7, col].Font = fd;
                    wb[7, col].Value = g6.Columns[col].HeaderText;
                }
                // Data starts at sheet row 8, just under the header row 7; r9 ends one past the
                // last written row, which the formatting pass below uses as its bound.
                r1 = 0; r9 = 8;
                while (r1 < rows)
                {
                    r = g6.Rows[r1];
                    for (int col = 0; col < cols; col++)
                    {
                        // Every cell is written as text here, with null cells as empty strings,
                        // and typed later.
                        wb[r9, col].Value = r.Cells[col].Value != null ? r.Cells[col].Value.ToString() : "";
                    }
                    r1++; r9++;
                }
                // Second pass turns column 0 into whole numbers and columns 4 to 6 into
                // two-decimal numbers; columns 1 to 3 stay text. A cell that does not parse, such
                // as an empty one, ends the pass at that row after showing the message, and later
                // rows stay text.
                try
                {
                    r1 = 8;
                    while (r1 < r9)
                    {
                        for (int col = 0; col < 7; col++)
                        {
                            if (col == 0)
                            {
                                wb[r1, col].Value = int.Parse(wb[r1, col].Value.ToString());
                                wb[r1, col].Format = "0";
                                wb[r1, col].Alignment = Alignment.TopCenter;

                            }
                            else if (col >= 4)
                            {
                                wb[r1, col].Value = float.Parse(wb[r1, col].Value.ToString());
                                wb[r1, col].Format = "0.00";
                                wb[r1, col].Alignment = Alignment.TopRight;
                            }
                        }
                        r1++;
                    }
                }
                catch (Exception ex2) { MessageBox.Show(ex2.Message.ToString()); }
                // Restyles the row just above r1, which after a full pass is the last data row;
                // with no data rows it is the header row 7.
                for (int col = 0; col <= cols; col++)
                {
                    wb[r1 - 1, col].Font = h1;
                    wb[r1 - 1, col].ForeColor = ExcelColor.DarkRed;
                }
                
                try
                {
                    // The file name is fixed, so each export overwrites the last one in the
                    // printing folder, and the mail button is enabled and given that name through
                    // its Tag.
                    string tmpStr = "WorkInvoice Report.xls";
                    btnSendMail6.Tag = tmpStr;
                    btnSendMail6.Enabled = true;
                    // The path is the printingMedia setting joined directly to the name, so that
                    // setting needs its own trailing separator.
                    FileStream f = new FileStream(print + tmpStr, FileMode.Create);
                    wb.Save((Stream)f);
                    f.Close();
                    Process p = new Process();
                    lblFile6.Text = print + tmpStr;
                    // Starting the file path opens it with whatever program the system has
                    // registered for .xls files.
                    ProcessStartInfo pInfo = new ProcessStartInfo(print + tmpStr);
                    p.StartInfo = pInfo;
                    p.Start();
                }
                catch (Exception ex)
                {
                    errMsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // When the exception text mentions "privilege", only the advice to choose
                    // another drive is shown; otherwise the raw message is shown with the
                    // configured folder.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? errMsg : ex.Message.ToString() + " " + print + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "Error: ";
                errorMsg = errorMsg + ex.Message;
                errorMsg = errorMsg + " Line: " + ex.Source;
                MessageBox.Show(errorMsg, "Error");
            }
        }
        
        /// <summary>
        /// Both the tab title and the compare button follow the combo: the placeholder text resets
        /// the title and disables comparing, and any rate adds it to the title.
        /// </summary>
        private void cmbRate7_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabPage6.Text = cmbRate7.Text.Equals("-Select One-") ? "[Comparative Study]" : "[Comparative Study:Rate " + cmbRate7.Text + "]";
            btnCompare7.Enabled = cmbRate7.Text.Equals("-Select One-") ? false : true;
        }

      
        /// <summary>
        /// Runs on bgWorker3's thread and fills ds3 with one row per sale (or return), tax rate and
        /// unit type. It first counts those rows so g3RowCount is the count plus 2, then runs the
        /// detail query. rval is the number of decimals used in every CAST, 2 when fmtStr is
        /// "{0:0.00}" and 3 otherwise. Errors are shown in a message box and ds3 is left as filled
        /// so far.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string invryStr1 = "", invryStr2 = "", subquery1 = "";
            string smTable = "",oquery="",query0="", ddt="", ddtField = "", rval = fmtStr == "{0:0.00}" ? "2" : "3";
            string prf = "0";
                                try
                                {
                                    bgWorker3.ReportProgress(50);
                                    
                                    // Month and day are not zero-padded, so a single-digit month
                                    // gives a single-digit part in the string that goes into the
                                    // BETWEEN range.
                                    string dt1 = dtpFrom3.Value.Year + "-" + dtpFrom3.Value.Month + "-" + dtpFrom3.Value.Day;
                                    string dt2 = dtpTo3.Value.Year + "-" + dtpTo3.Value.Month + "-" + dtpTo3.Value.Day;
                                    // When the rounded box is ticked, the sale's rounding amount
                                    // is added into each invValue.
                                    string rndField = chkRounded3.Checked ? "+sm.rounded" : "";
                                    smTable = "";oquery = "";ddt = "";var searchOption = searchParams;
                                        // Sales-return mode is picked when the form's Tag text
                                        // contains "return"; then the return tables and returnDate
                                        // column replace the sales ones in both queries.
                                        if (!this.Tag.ToString().Contains("return"))
                                        {
                                            smTable = "salesMaster";
                                            oquery = "salesSub";
                                            ddt = "salesDate";
                                        }
                                        else
                                        {
                                            smTable = "salesReturnMaster";
                                            oquery = "salesReturnSub";
                                            ddt = "returnDate";
                                        }

                                        // Retail only adds wsale='N', wholesale only adds
                                        // wsale='Y'; with both or neither ticked there is no
                                        // wholesale filter.
                                        if (chkRsale3.Checked && !chkWsale3.Checked) subquery1 = "and sm.wsale='N'";
                                        else if (!chkRsale3.Checked && chkWsale3.Checked) subquery1 = "and sm.wsale='Y'";
                                        invryStr1 = chkGoods3.Checked ? "1" : "0";
                                        // The same batch first saves the goods box as '1' or '0'
                                        // under the vatReportSvcAlso registry key, then runs the
                                        // count.
                                        invryStr2 = "update registrytable set entryvalue='" + invryStr1 + "' where fentry='vatReportSvcAlso';";
                                        // The two variables select commodity inventory flags:
                                        // goods sets @pInvry1 to 'Y' or 'N', and service sets
                                        // @pInvry2 to the opposite of its box. Goods only gives
                                        // ('Y','Y'), service only ('N','N'), and both or neither
                                        // give ('Y','N') or ('N','Y'), which match both kinds.
                                        invryStr2 += "declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (chkGoods3.Checked ? "'Y'" : "'N'") + ";";
                                        invryStr2 += "set @pInvry2=" + (chkService3.Checked ? "'N'" : "'Y'") + "; select count(*) 'entries' ";
                                        invryStr2 += "from " + smTable + " sm left join customers c on sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId left join patients p on sm.patientId=p.patientId ";
                                                invryStr2 += "JOIN (select sb.srcId,taxRate,sum(sb.quantity) 'qty',sum(sb.taxRs) 'taxRs',sum(sb.quantity*sb.rate-sb.discountRs) 'amount' ";
                                                // Grouping by source id, tax rate and unit type
                                                // makes one row per invoice and rate per unit type,
                                                // the same grain as the detail query, so the count
                                                // matches the rows it returns.
                                                invryStr2 += " from " + oquery + " sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2)) group by sb.srcId,sb.taxRate,sb.utt)sb on sb.srcId=sm.srcId ";
                                        invryStr2 += "where sm.account=1 " + subquery1 + " and sm." + ddt + " BETWEEN '" + dt1 + "' AND '" + dt2 + "' and sm.cancel=0";
                                        cmdT.CommandText = invryStr2;
                                        SqlDataReader dr2 = cmdT.ExecuteReader();
                                        // The first column of the first row holds the count; if
                                        // nothing is read, prf keeps "0" and g3RowCount becomes 2.
                                        if (dr2.Read()) prf = dr2[0] == null ? "0" : dr2[0].ToString();
                                        dr2.Close();
                                        g3RowCount = int.Parse(prf) + 2;
                                        invryStr2 = "";
                                        invryStr2 += "declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (chkGoods3.Checked ? "'Y'" : "'N'") + ";";
                                        // S# is returned as 0 for every row; the date is formatted
                                        // with style 103 as day/month/year text, and amounts are
                                        // returned as text after CAST to rval decimals.
                                        invryStr2 += "set @pInvry2=" + (chkService3.Checked ? "'N'" : "'Y'") + "; select 0 'S#',sm.entryNo,convert(varchar,sm." + ddt + ",103) 'fdate',";
                                        invryStr2 += "convert(varchar,CAST(sm.amount AS DECIMAL(12," + rval + "))) 'smAmount', ";
                                        // The buyer is the patient when one is linked, the
                                        // customer for account ids above 1, "Cash" for account 1
                                        // with no cash name, and the cash name otherwise; gstIn
                                        // follows the same order without the patient case.
                                        invryStr2 += "CASE WHEN sm.patientId>0 AND p.patient is not null then p.patient WHEN sm.accId>1 then c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'saleTo', ";
                                        invryStr2 += "CASE WHEN sm.accId>1 then c.localStNo WHEN sm.accId=1 AND cn.srcId is null then 'NA' ELSE cn.tin END 'gstIn', ";
                                        invryStr2 += "convert(varchar,CAST(sb.amount+sb.taxRs" + rndField + " AS DECIMAL(12," + rval + "))) 'invValue', ";
                                        invryStr2 += "convert(varchar,CAST(sb.taxRate AS DECIMAL(5,2))) 'taxRate',";
                                        invryStr2 += "convert(varchar,CAST(sb.qty AS DECIMAL(12,2))) 'qty',";
                                        // Tax is split evenly into the two halves, so a line with
                                        // taxRs 18 gives cgst 9 and sgst 9.
                                        invryStr2 += "convert(varchar,CAST(sb.amount AS DECIMAL(12," + rval + "))) 'taxValue', convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12," + rval + "))) 'cgst',";
                                        invryStr2 += "convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12," + rval + "))) 'sgst' ";
                                        invryStr2 += "from " + smTable + " sm left join customers c on sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId left join patients p on sm.patientId=p.patientId";
                                        // With no search option chosen, the stored rate and taxRs
                                        // are used. Quantity is always divided by ruratio, but the
                                        // amount divides it only for unit type 'W': quantity 24
                                        // with ruratio 12 counts as 2 packs.
                                        if (searchOption.Equals("-Select One-"))
                                        {
                                            invryStr2 += " JOIN(select sb.srcId,taxRate,sum(sb.quantity/im.ruratio) 'qty',sum(sb.taxRs) 'taxRs',sum(case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*sb.rate-sb.discountRs) 'amount' ";
                                            invryStr2 += "from " + oquery + " sb join itemsMaster im on sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2))" + vegChar + " group by sb.srcId,sb.taxRate,sb.utt)sb on sb.srcId=sm.srcId";
                                        }
                                        else
                                        {
                                            // With a search option set, a positive sp4 price (from
                                            // itemsSub for 'R' lines, itemsMaster for 'W')
                                            // replaces the sale rate, and tax is recomputed as
                                            // quantity times price times taxRate over 100: 2 units
                                            // at sp4 50 and rate 5 give tax 5 and amount 100 less
                                            // discount.
                                            invryStr2 += " JOIN(select sb.srcId,taxRate,sum(sb.quantity/im.ruratio) 'qty',sum(CASE WHEN sb.utt='R' AND ib.sp4>0 OR  sb.utt='W' AND im.sp4>0 THEN (case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end*sb.taxrate)/100 ELSE sb.taxRs END) 'taxRs',sum((case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end)*case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end-sb.discountRs) 'amount' ";
                                            invryStr2 += "from " + oquery + " sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId where  ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2))" + vegChar + "  group by sb.srcId,sb.taxRate,sb.utt)sb on sb.srcId=sm.srcId";
                                        }
                                        // Sorting by entry number drops '/' and '-' and keeps the
                                        // text from the first digit on as an integer: "INV/12-3"
                                        // becomes "INV123", the first digit is at 4, so the right
                                        // 3 characters "123" give 123. Otherwise dpNo is the
                                        // second sort key.
                                        ddtField = sortOnEntryNo ? "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))" : "sm.dpNo";
                                        // Rows come in date order, then entry order, then by
                                        // source id and tax rate, so the several rate lines of one
                                        // invoice stay together.
                                        query0 = " where sm.account=1 " + subquery1 + " and sm." + ddt + " BETWEEN '" + dt1 + "' AND '" + dt2 + "' and sm.cancel=0 ORDER BY sm." + ddt + "," + ddtField + ",sm.srcId,sb.taxRate";
                                        cmdT.CommandText = invryStr2 + query0;
                                        adp3.SelectCommand = cmdT;
                                        adp3.Fill(ds3);
                                }
                                catch (Exception ex2) { MessageBox.Show(ex2.Message.ToString()); }
        }

        /// <summary>
        /// Receives both the 50 sent at the start of the worker and the values from timer1.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            mainPgbar.Value = e.ProgressPercentage;
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // timer1 drives the progress bar for both workers, so it is stopped here once the
                // work is done.
                timer1.Enabled = false;

                btnSalesSearch3.Enabled = true;
                // Hands over to the search button's handler with the worker's sender and
                // arguments, after re-enabling the button.
                btnSalesSearch3_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer1.Tag holds the last value as text; each tick adds 25 and wraps back to 25
                // once it passes 1000, so it goes 25, 50 … 1000, then 25 again.
                int pgBarValue = int.Parse(timer1.Tag.ToString()) + 25;
                pgBarValue = pgBarValue > 1000 ? 25 : pgBarValue;
                timer1.Tag = pgBarValue;
                bgWorker3.ReportProgress(pgBarValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Item-wise variant of the worker above for bgWorker4: fills ds4 with one row per sale
        /// line, giving HSN code, description, unit, quantity, values and tax split, and sets
        /// g4RowCount to the line count plus 2. Table choice, sale-type filter, inventory flags and
        /// rval follow the same rules as bgWorker_DoWork.
        /// </summary>
        private void bgWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            string rval = fmtStr == "{0:0.00}" ? "2" : "3";
            SqlDataReader dr = null;
            string ddtField = "", invryStr2 = "",subquery = "", query = "", ddt = "";
            var searchOption = searchParams;
            string prf = "";

            string dt1 = dtpFrom4.Value.Year + "-" + dtpFrom4.Value.Month + "-" + dtpFrom4.Value.Day;
            string dt2 = dtpTo4.Value.Year + "-" + dtpTo4.Value.Month + "-" + dtpTo4.Value.Day;
            // prf packs four check boxes into a flag string in this order: group by HSN, quantity
            // as kg or bag, show category, show unit. Only group by HSN ticked gives "1000", which
            // the count batch saves under the taxReportHBC registry key.
            prf = chkGroupbByHsn4.Checked ? "1" : "0";
            prf += chkQtyKgBag4.Checked ? "1" : "0";
            prf += chkShowCategory4.Checked ? "1" : "0";
            prf += chkShowUnit4.Checked ? "1" : "0";
           
            string smTable = "", oquery = "", igrp = "", igrp1 = ""; ddt = ""; ddtField = "";
            if (!this.Tag.ToString().Contains("return"))
            {
                smTable = "salesMaster";
                oquery = "salesSub";
                ddt = "salesDate";
            }
            else
            {
                smTable = "salesReturnMaster";
                oquery = "salesReturnSub";
                ddt = "returnDate";
            }

            try
            {
                if (chkRsale4.Checked && !chkWsale4.Checked) subquery = "and sm.wsale='N'";
                else if (!chkRsale4.Checked && chkWsale4.Checked) subquery = "and sm.wsale='Y'";
                invryStr2 = "declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (chkGoods4.Checked ? "'Y'" : "'N'") + ";update registrytable set entryvalue='" + prf + "' where fentry='taxReportHBC';set @pInvry2=" + (chkService4.Checked ? "'N'" : "'Y'") + "; select count(*) 'entries' ";
                invryStr2 += "FROM " + oquery + " sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId join " + smTable + " sm on sm.srcId=sb.srcId LEFT JOIN units wu on im.unitId=wu.unitId LEFT JOIN units ru on ib.unitId=ru.unitId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId ";
                invryStr2 += "where sm.account=1 " + subquery + " and sm." + ddt + " BETWEEN '" + dt1 + "' AND '" + dt2 + "' and sm.cancel=0 and ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2))";
                cmdT.CommandText = invryStr2;
                dr = cmdT.ExecuteReader();
                // ddtField briefly holds the count text before being reused for the FROM clause;
                // an empty read leaves it "" and int.Parse then throws into the catch.
                if (dr.Read()) ddtField = dr[0] == null ? "0" : dr[0].ToString();
                dr.Close();
                g4RowCount = int.Parse(ddtField) + 2;
                // igrp is the ORDER BY list, HSN code unless the date order box replaces it below.
                igrp = "im.hsnCode"; 
                // The description column is the item group when category is shown, else the item
                // name.
                if (chkShowCategory4.Checked) igrp1 = "ig.itemGroup"; else igrp1 = "im.item";
                // When the item's own HSN is 'NA', the group's code from hsnCodes is used, or an
                // empty string when the group has none; the unit comes from the itemsMaster unit
                // for 'W' lines and from the itemsSub unit otherwise.
                invryStr2 = "declare @pDc tinyint,@pInvry1 char(1),@pInvry2 char(1);set @pDc=2;set @pInvry1=" + (chkGoods4.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" + (chkService4.Checked ? "'N'" : "'Y'") + "; select 0 'S#',sb.srcId,CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsn'," + igrp1 + " 'Description',CASE WHEN sb.utt='W' then wu.unit else ru.unit end 'uqc',";
                invryStr2 += "convert(varchar,CAST(sb.quantity/im.ruratio AS DECIMAL(12,2))) 'qty',";
                if (searchOption.Equals("-Select One-"))
                {
                    // invValue is taxValue plus taxRs, and taxValue is quantity (divided by
                    // ruratio for 'W') times rate less discount. igst and cess are always 0, and
                    // tgst is the full tax, split evenly into cgst and sgst.
                    query = " convert(varchar,CAST((case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*sb.rate)-sb.discountRs+sb.taxRs AS DECIMAL(12," + rval + "))) 'invValue', convert(varchar,CAST((case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*sb.rate)-sb.discountRs AS DECIMAL(12," + rval + "))) 'taxValue', ";
                    query += "convert(varchar,CAST(sb.taxRate AS DECIMAL(5,2))) 'taxRate',convert(varchar,CAST(0 AS DECIMAL(12," + rval + "))) 'igst', convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12," + rval + "))) 'cgst',convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12," + rval + "))) 'sgst', ";
                    query += "convert(varchar,CAST(sb.taxRs AS DECIMAL(12," + rval + "))) 'tgst',convert(varchar,CAST(0 AS DECIMAL(12," + rval + "))) 'cess',im.bagratio";
                }
                else
                {
                    // Same columns using the sp4 price rule: where a positive sp4 applies it
                    // replaces the rate and tax is quantity times price times taxRate over 100;
                    // otherwise the stored rate and taxRs are used.
                    query = " convert(varchar,CAST((case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end)- sb.discountRs+CASE WHEN sb.utt='R' AND ib.sp4>0 OR  sb.utt='W' AND im.sp4>0 THEN (case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end* case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end*sb.taxrate)/100 ELSE sb.taxRs END AS DECIMAL(12," + rval + "))) 'invValue', convert(varchar,CAST((case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end* case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end)-sb.discountRs AS DECIMAL(12," + rval + "))) 'taxValue', ";
                    query += "convert(varchar,CAST(sb.taxRate AS DECIMAL(5,2))) 'taxRate',convert(varchar,CAST(0 AS DECIMAL(12," + rval + "))) 'igst', convert(varchar,CAST(CASE WHEN sb.utt='R' AND ib.sp4>0 OR  sb.utt='W' AND im.sp4>0 THEN (case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end* case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end*sb.taxrate)/100 ELSE sb.taxRs END/2 AS DECIMAL(12," + rval + "))) 'cgst', ";
                    query += "convert(varchar,CAST(CASE WHEN sb.utt='R' AND ib.sp4>0 OR  sb.utt='W' AND im.sp4>0 THEN (case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end*case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end*sb.taxrate)/100 ELSE sb.taxRs END/2 AS DECIMAL(12," + rval + ")))  'sgst', ";
                    query += "convert(varchar,CAST(CASE WHEN sb.utt='R' AND ib.sp4>0 OR  sb.utt='W' AND im.sp4>0 THEN (case when sb.utt='W' then sb.quantity/im.ruratio else sb.quantity end* case when sb.utt='R' and ib.sp4>0 then ib.sp4 when sb.utt='W' and im.sp4>0 then im.sp4 else sb.rate end*sb.taxrate)/100 ELSE sb.taxRs END AS DECIMAL(12," + rval + "))) 'tgst', ";
                    query += "convert(varchar,CAST(0 AS DECIMAL(12," + rval + "))) 'cess',im.bagratio";
                }
                ddtField = " FROM " + oquery + " sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId join " + smTable + " sm on sb.srcId=sm.srcId JOIN units wu on im.unitId=wu.unitId JOIN units ru on ib.unitId=ru.unitId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId ";
                // Both the sale-type filter and vegChar are added just after the account
                // condition, and the clause ends with ORDER BY so igrp can be appended.
                ddtField += "where sm.account=1 " + vegChar + subquery + " and sm." + ddt + " BETWEEN '" + dt1 + "' AND '" + dt2 + "' and sm.cancel=0 and ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2)) ORDER BY ";
                
                // Date order sorts by sale or return date, then by the numeric tail of the entry
                // number, as in bgWorker_DoWork, then by tax rate.
                if (chkOrderbyDate4.Checked)
                {
                    igrp = "sm." + ddt + ",convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))),sb.taxRate";

                }
                cmdT.CommandText = invryStr2 + query + ddtField + igrp;
                adp4.SelectCommand = cmdT;
                adp4.Fill(ds4);
            }
            catch (Exception ex2) { MessageBox.Show(ex2.Message.ToString()); }
        }

        /// <summary>
        /// Same hand-off as the first completion handler, but for the item-wise tab's search
        /// button.
        /// </summary>
        private void bgWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                timer1.Enabled = false;

                btnSalesSearch4.Enabled = true;
                btnSalesSearch4_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Copying the master picker's text into pickers 2 to 6 keeps every tab on the same start
        /// date; the end date picker does the same below.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtpFrom2.Text = dtpFrom.Text;
                dtpFrom3.Text = dtpFrom.Text;
                dtpFrom4.Text = dtpFrom.Text;
                dtpFrom5.Text = dtpFrom.Text;
                dtpFrom6.Text = dtpFrom.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtpTo2.Text = dtpTo.Text;
                dtpTo3.Text = dtpTo.Text;
                dtpTo4.Text = dtpTo.Text;
                dtpTo5.Text = dtpTo.Text;
                dtpTo6.Text = dtpTo.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        
    }
}
