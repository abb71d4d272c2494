/*
 * Exports the sales invoices marked "Y" in grid g1 as a JSON e-invoice file, and rebuilds sources
 * and journal rows for the sales listed in grid g3. It also limits what can be typed into g1 and
 * colours the patient-number box. The export reads the seller details once, then writes each
 * marked invoice's header sections from grid cells and its ItemList from a stored procedure run
 * through cmdR. Recovery reads default account ids from registryTable, then inserts rows inside
 * one transaction on DbModule.con. Both handlers share the command cmdT and the progress bar
 * mainPgbar.
 */
#pragma warning disable 109
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Welsaren {
  public partial class SalesReport : Form {
        /// <summary>
        /// The JSON is built by writing text lines by hand, so every comma and brace is placed
        /// explicitly: most sections end in "}," because another key always follows them, and cell
        /// values are inserted exactly as they read. Text values are quoted; Pin, quantities and
        /// amounts are written unquoted.
        /// </summary>
        private void btnJson_Click(object sender, EventArgs e) {
            string str = "";
            string qt = "\"";
            int ctr = 0;
            int ctr2 = 25;
            bool anyInvoice = false;
            DataGridViewRow r = null;
            string gst = "", sc = "", pn = "", st = "";
            mainPgbar.Visible = true;
            // The bar's range is 0–200. It starts at 25 and is set to 125 once the company query
            // has run.
            mainPgbar.Maximum = 200; mainPgbar.Value = 25;

            string to = "", gs = "";
            string[] xa = null;
            bool sameState = false;
            float txn = 0;
            string fnm = "";
            System.IO.FileStream fs = null; System.IO.StreamWriter sw = null; System.Data.SqlClient.SqlDataReader rd2 = null;
            try {
                // Returns key/value rows: three companyTable entries by name, plus the state name
                // from states under the key 'st', found through the stateId entry. A key that is
                // not returned leaves its variable as initialised.
                string sql = "select fentry,entryvalue from companyTable where fentry in('gstTinNo','stateCode','pinCode') UNION select 'st' 'fentry', fstate from states where stateId=(select entryvalue from companyTable where fentry='stateId')";
                cmdT.CommandText = sql;
                rd2 = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (rd2.Read()) {
                    if (rd2[0].ToString().Equals("gstTinNo")) { gst = rd2[1].ToString(); } else if (rd2[0].ToString().Equals("stateCode")) { sc = rd2[1].ToString(); } else if (rd2[0].ToString().Equals("pinCode")) { pn = rd2[1].ToString(); } else if (rd2[0].ToString().Equals("st")) { st = rd2[1].ToString(); }
                }
                rd2.Close();
                // cmdR is prepared once with five parameters. Only @pSrcId and @pLocationId change
                // per invoice, and they are later set by index 0 and 1, so the Add order must stay
                // as it is.
                cmdR.CommandText = "select_salesSubDetails_on_SrcId_locationId_report";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int);
                cmdR.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt);
                // The decimal count sent matches the display format: 2 when fmtStr is "{0:0.00}",
                // otherwise 3.
                cmdR.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                // @pDate receives the system date as a long date string, and @pAkount is fixed at
                // 1.
                cmdR.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                cmdR.Parameters.Add("@pAkount", System.Data.SqlDbType.TinyInt).Value = 1;
                // fileStream creation
                string printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // The setting is joined to "E-INVOICEfile" with no separator added.
                // FileMode.Create replaces any earlier file of the same name.
                fnm = printingMedia + "E-INVOICEfile";
                if (!System.IO.Directory.Exists(fnm)) { System.IO.Directory.CreateDirectory(fnm); }
                fs = new System.IO.FileStream(fnm + "\\E-INVOICE_V2_JSON.json", System.IO.FileMode.Create);
                sw = new System.IO.StreamWriter(fs);
                // The file is a JSON array with one object per marked invoice.
                sw.WriteLine("[");
                // mainRecs
                for (ctr = 0; ctr < g1.RowCount - 2; ctr++) {
                    r = g1.Rows[ctr];
                    if (r.Cells[ei].Value.ToString().Equals("Y")) {
                        // The previous invoice object is closed with "}," only when another marked
                        // invoice follows; the last one is closed after the loop.
                        if (anyInvoice) { sw.WriteLine("},"); }
                        anyInvoice = true;
                        sw.WriteLine("{");
                        str = qt + "Version" + qt + ":" + qt + "1.1" + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "TranDtls" + qt + ":{";
                        sw.WriteLine(str);
                        str = qt + "TaxSch" + qt + ":" + qt + "GST" + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "SupTyp" + qt + ":" + qt + "B2B" + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "IgstOnIntra" + qt + ":" + qt + "N" + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "RegRev" + qt + ":null,";
                        sw.WriteLine(str);
                        str = qt + "EcmGstin" + qt + ":null";
                        sw.WriteLine(str);
                        str = "},";
                        sw.WriteLine(str);
                        str = qt + "DocDtls" + qt + ":{";
                        sw.WriteLine(str);
                        // Dt takes the first 10 characters of the date cell. A shorter value
                        // throws, which ends the export through the catch.
                        string d1 = r.Cells[dt].Value.ToString().Substring(0, 10);
                        str = qt + "Typ" + qt + ":" + qt + "INV" + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "No" + qt + ":" + qt + r.Cells[en].Value.ToString() + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Dt" + qt + ":" + qt + d1 + qt + "";
                        sw.WriteLine(str);
                        str = "},";
                        sw.WriteLine(str);
                        str = qt + "SellerDtls" + qt + ":{";
                        sw.WriteLine(str);
                        str = qt + "Gstin" + qt + ":" + qt + gst + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "LglNm" + qt + ":" + qt + DbModule.companyName + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "TrdNm" + qt + ":null,";
                        sw.WriteLine(str);
                        str = qt + "Addr1" + qt + ":" + qt + DbModule.secondLine + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Addr2" + qt + ":" + qt + DbModule.thirdLine + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Loc" + qt + ":" + qt + st + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Pin" + qt + ":" + pn + ",";
                        sw.WriteLine(str);
                        str = qt + "Stcd" + qt + ":" + qt + sc + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Ph" + qt + ":null,";
                        sw.WriteLine(str);
                        str = qt + "Em" + qt + ":null";
                        sw.WriteLine(str);
                        str = "},";
                        sw.WriteLine(str);
                        // The name is the text before '['. The buyer GSTIN is the text between '['
                        // and ']' with its first four characters dropped: for example, "Buyer
                        // [abcd12AB]" gives LglNm "Buyer" and Gstin "12AB". A cell with no '['
                        // throws IndexOutOfRangeException.
                        to = r.Cells[cu].Value.ToString(); xa = to.Split('['); to = xa[0].Trim(); gs = xa[1].Trim();
                        xa = gs.Split(']'); gs = xa[0].Trim(); gs = gs.Substring(4);
                        // The address cell needs at least 6 ';'-separated fields: [0] address, [1]
                        // state code, [2] pin, [3] location, [4] vehicle number, [5] interstate
                        // flag. A pin of "NA" falls back to the seller's pin. sameState is set for
                        // an interstate customer (flag "Y").
                        xa = r.Cells[ad].Value.ToString().Split(';');
                        xa[2] = xa[2].Equals("NA") ? pn : xa[2];
                        sameState = (xa[5].Equals("N") ? 0 : 1) != 0;
                        str = qt + "BuyerDtls" + qt + ":{";
                        sw.WriteLine(str);
                        str = qt + "Gstin" + qt + ":" + qt + gs + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "LglNm" + qt + ":" + qt + to + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "TrdNm" + qt + ":null,";
                        sw.WriteLine(str);
                        // Pos and Stcd both take the state-code field of the address cell.
                        str = qt + "Pos" + qt + ":" + qt + xa[1] + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Addr1" + qt + ":" + qt + xa[0] + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Addr2" + qt + ":null,";
                        sw.WriteLine(str);
                        str = qt + "Loc" + qt + ":" + qt + xa[3] + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Pin" + qt + ":" + xa[2] + ",";
                        sw.WriteLine(str);
                        str = qt + "Stcd" + qt + ":" + qt + xa[1] + qt + ",";
                        sw.WriteLine(str);
                        str = qt + "Ph" + qt + ":null,";
                        sw.WriteLine(str);
                        str = qt + "Em" + qt + ":null";
                        sw.WriteLine(str);
                        str = "},";
                        sw.WriteLine(str);
                        // txa holds the invoice's total tax. When sameState is true, all of it
                        // goes to IGST; otherwise it is halved into CGST and SGST. With txn 18 and
                        // fmtStr "{0:0.00}", the output is IGST 18.00, CGST 0.00 and SGST 0.00, or
                        // 0.00/9.00/9.00.
                        txn = float.Parse(r.Cells[txa].Value.ToString());
                        str = qt + "ValDtls" + qt + ":{";
                        sw.WriteLine(str);
                        // AssVal, Discount, OthChrg, RndOffAmt and TotInvVal are copied unquoted
                        // as their cells read, so each cell must read as a JSON number.
                        str = qt + "AssVal" + qt + ":" + r.Cells[txv].Value.ToString() + ",";
                        sw.WriteLine(str);
                        str = qt + "IgstVal" + qt + ":" + String.Format(fmtStr, sameState ? txn : 0) + ",";
                        sw.WriteLine(str);
                        str = qt + "CgstVal" + qt + ":" + String.Format(fmtStr, sameState ? 0 : txn / 2) + ",";
                        sw.WriteLine(str);
                        str = qt + "SgstVal" + qt + ":" + String.Format(fmtStr, sameState ? 0 : txn / 2) + ",";
                        sw.WriteLine(str);
                        str = qt + "CesVal" + qt + ":0,";
                        sw.WriteLine(str);
                        str = qt + "StCesVal" + qt + ":0,";
                        sw.WriteLine(str);
                        str = qt + "Discount" + qt + ":" + r.Cells[dc].Value.ToString() + ",";
                        sw.WriteLine(str);
                        str = qt + "OthChrg" + qt + ":" + r.Cells[ex].Value.ToString() + ",";
                        sw.WriteLine(str);
                        str = qt + "RndOffAmt" + qt + ":" + r.Cells[rd].Value.ToString() + ",";
                        sw.WriteLine(str);
                        str = qt + "TotInvVal" + qt + ":" + r.Cells[na].Value.ToString();
                        sw.WriteLine(str);
                        str = "},";
                        sw.WriteLine(str);
                        // The e-way bill block is written only when the vehicle-number field is
                        // not "NA". It uses the seller GSTIN as TransId, the invoice number and
                        // date as the transport document, a fixed Distance of 75 and VehType "R".
                        if (!xa[4].Equals("NA")) {
                            str = qt + "EwbDtls" + qt + ":{";
                            sw.WriteLine(str);
                            str = qt + "TransId" + qt + ":" + qt + gst + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "TransName" + qt + ":null,";
                            sw.WriteLine(str);
                            str = qt + "TransMode" + qt + ":null,";
                            sw.WriteLine(str);
                            str = qt + "Distance" + qt + ":75,";
                            sw.WriteLine(str);
                            str = qt + "TransDocNo" + qt + ":" + qt + r.Cells[en].Value.ToString() + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "TransDocDt" + qt + ":" + qt + d1 + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "VehNo" + qt + ":" + qt + xa[4] + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "VehType" + qt + ":" + qt + "R" + qt + "";
                            sw.WriteLine(str);
                            str = "},";
                            sw.WriteLine(str);
                        }
                        // sub rec for every row
                        cmdR.Parameters[0].Value = r.Cells[srh].Value.ToString();
                        cmdR.Parameters[1].Value = r.Cells[lch].Value.ToString();
                        // Each invoice adds 25 to ctr2, and a value past 175 wraps back to 25. The
                        // bar therefore shows 50, 75, … 175, then 25 again, always within its
                        // maximum of 200.
                        rd2 = cmdR.ExecuteReader(); ctr2 += 25; ctr2 = ctr2 > 175 ? 25 : ctr2; mainPgbar.Value = ctr2;
                        while (rd2.Read()) {
                            // Column 0 is the item serial number. The row with "1" opens the
                            // ItemList array, and every other row first writes a comma separator,
                            // so the row numbered "1" must come first in the result.
                            if (!rd2[0].ToString().Equals("1")) { sw.WriteLine(","); }
                            str = rd2[0].ToString().Equals("1") ? qt + "ItemList" + qt + ":[{" : "{";
                            sw.WriteLine(str);
                            str = qt + "SlNo" + qt + ":" + qt + rd2[0].ToString() + qt + ",";
                            sw.WriteLine(str);
                            // Columns are read by ordinal: 13 for PrdDesc, 31 for HsnCd, 3 for
                            // Qty, 14 for Unit, 4 for UnitPrice, 7 for Discount, 27 for GstRt, 8
                            // for the tax, 40 and 39 for CesRt and CesAmt, and 10 for TotItemVal.
                            // Reordering the procedure's result set changes the output.
                            str = qt + "PrdDesc" + qt + ":" + qt + rd2[13].ToString() + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "IsServc" + qt + ":" + qt + "N" + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "HsnCd" + qt + ":" + qt + rd2[31].ToString() + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "Qty" + qt + ":" + rd2[3].ToString() + ",";
                            sw.WriteLine(str);
                            str = qt + "Unit" + qt + ":" + qt + rd2[14].ToString() + qt + ",";
                            sw.WriteLine(str);
                            str = qt + "UnitPrice" + qt + ":" + rd2[4].ToString() + ",";
                            sw.WriteLine(str);
                            // TotAmt is quantity times unit price, and AssAmt subtracts column 7.
                            // With Qty 2, UnitPrice 50 and Discount 10, TotAmt is 100.00 and
                            // AssAmt is 90.00.
                            txn = float.Parse(rd2[3].ToString()) * float.Parse(rd2[4].ToString());
                            str = qt + "TotAmt" + qt + ":" + String.Format(fmtStr, txn) + ",";
                            sw.WriteLine(str);
                            str = qt + "Discount" + qt + ":" + rd2[7].ToString() + ",";
                            sw.WriteLine(str);
                            str = qt + "PreTaxVal" + qt + ":0.00,";
                            sw.WriteLine(str);
                            str = qt + "AssAmt" + qt + ":" + String.Format(fmtStr, txn - float.Parse(rd2[7].ToString())) + ",";
                            sw.WriteLine(str);
                            str = qt + "GstRt" + qt + ":" + rd2[27].ToString() + ",";
                            sw.WriteLine(str);
                            // txn is reused for the item's tax from column 8 and split by the same
                            // sameState rule as the invoice totals.
                            txn = float.Parse(rd2[8].ToString());
                            str = qt + "IgstAmt" + qt + ":" + String.Format(fmtStr, sameState ? txn : 0) + ",";
                            sw.WriteLine(str);
                            str = qt + "CgstAmt" + qt + ":" + String.Format(fmtStr, sameState ? 0 : txn / 2) + ",";
                            sw.WriteLine(str);
                            str = qt + "SgstAmt" + qt + ":" + String.Format(fmtStr, sameState ? 0 : txn / 2) + ",";
                            sw.WriteLine(str);
                            str = qt + "CesRt" + qt + ":" + rd2[40].ToString() + ",";
                            sw.WriteLine(str);
                            str = qt + "CesAmt" + qt + ":" + rd2[39].ToString() + ",";
                            sw.WriteLine(str);
                            str = qt + "CesNonAdvlAmt" + qt + ":0,";
                            sw.WriteLine(str);
                            str = qt + "StateCesRt" + qt + ":0,";
                            sw.WriteLine(str);
                            str = qt + "StateCesAmt" + qt + ":0,";
                            sw.WriteLine(str);
                            str = qt + "StateCesNonAdvlAmt" + qt + ":0.00,";
                            sw.WriteLine(str);
                            str = qt + "OthChrg" + qt + ":0,";
                            sw.WriteLine(str);
                            str = qt + "TotItemVal" + qt + ":" + rd2[10].ToString() + "";
                            sw.WriteLine(str);
                            // Write, with no newline, lets the next item's leading comma or the
                            // closing "]" follow on the same line.
                            str = "}";
                            sw.Write(str);
                        }
                        // The reader is closed before the next invoice reuses cmdR. The "]" that
                        // follows closes ItemList, and the invoice object itself is closed by the
                        // next "}," or by the final "}".
                        rd2.Close();
                        str = "]";
                        sw.Write(str);
                    }
                }
                // With no marked rows, the file contains just an empty array.
                if (anyInvoice) {
                    str = "}";
                    sw.WriteLine(str);
                }
                str = "]";
                sw.WriteLine(str);
                // Closing the writer flushes its buffered text before the stream is closed.
                sw.Close(); fs.Close(); mainPgbar.Visible = false;
                str = "1. Logon to GST Portal\n\n2. Browse to " + fnm + "\\E-INVOICE_V2_JSON.json" + "\n\n3. Click Upload & Check Your Downloads Folder\n\n4. Extract the File Received from GST Portal and Take Printout";
                MessageBox.Show(str, "OK, E-INVOICE File Created..", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception ex1) {
                // StreamWriter.Close also closes its stream, so fs is closed directly only when
                // the writer was never created. Errors during this cleanup are ignored, so the
                // original message is still shown.
                try {
                    if (rd2 != null && !rd2.IsClosed) { rd2.Close(); }
                    if (sw != null) { sw.Close(); } else if (fs != null) { fs.Close(); }
                } catch (Exception) { }
                mainPgbar.Visible = false;
                MessageBox.Show(ex1.Message.ToString());
            }
        }
        /// <summary>
        /// Each time g1 shows an editing control, that control's key presses are routed to
        /// g1_KeyPress.
        /// </summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            try {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            } catch (Exception) { }
        }
        /// <summary>
        /// Keys are upper-cased. Only Y or N typed while the current cell is in column ei is kept,
        /// and it is written to that cell at once. Every other key, in any column, is discarded by
        /// setting Handled.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if ((e.KeyChar == 'Y' || e.KeyChar == 'N') && g1.CurrentCell.ColumnIndex == ei) { g1.CurrentRow.Cells[ei].Value = e.KeyChar.ToString(); } else { e.Handled = true; }
            } catch (Exception) { }
        }
        /// <summary>
        /// Rebuilds sources and journal rows for the qualifying sales in g3, after asking for
        /// confirmation twice.
        /// </summary>
        private void btnRecovery_Click(object sender, EventArgs e) {
            // Maximum is RowCount + 200, so the per-row value ctr + 25 stays within range.
            mainPgbar.Maximum = g3.RowCount + 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string sqlC = "";
            string sql = "";
            string salesAccId = "0", loadUnloadChargedId = "0", freightCollectedAcId = "0", discountAllowedId = "0", bankChargesCollectedId = "0", bankChargesPaidId = "0", suspenseAcId = "0", firmId = "0";
            string mes = ""; DataGridViewRow dgr = null; int J = 0, ctr = 0; System.Data.SqlClient.SqlTransaction mySqlTrans = null;
            if (MessageBox.Show("RUN RECOVERY?", "[RECOVERY MODE!]", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                if (MessageBox.Show("Recovery Takes 2/More Minutes, Are you Sure to Continue?", "[RECOVERY MODE!]", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // get default Ac Ids
                    try {
                        // The batch empties tempSrcIds, then reads the registry entries. Each id
                        // starts as "0" and keeps that value if its entry is absent. If this step
                        // throws, the error is shown and recovery still continues with those
                        // values.
                        sql = "delete from tempSrcIds;select * from registryTable where fentry in('salesAccId','loadUnloadChargedId','freightCollectedAcId','discountAllowedId','bankChargesCollectedId','bankChargesPaidId','suspenseAcId','defaultFirmId')";
                        cmdT.CommandText = sql;
                        System.Data.SqlClient.SqlDataReader myDataReader = cmdT.ExecuteReader(); mainPgbar.Value = 175;
                        while (myDataReader.Read()) {
                            if (myDataReader[0].ToString().Equals("salesAccId")) { salesAccId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("loadUnloadChargedId")) { loadUnloadChargedId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("freightCollectedAcId")) { freightCollectedAcId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("discountAllowedId")) { discountAllowedId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("bankChargesCollectedId")) { bankChargesCollectedId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("bankChargesPaidId")) { bankChargesPaidId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("suspenseAcId")) { suspenseAcId = myDataReader[1].ToString(); } else if (myDataReader[0].ToString().Equals("defaultFirmId")) { firmId = myDataReader[1].ToString(); }
                        }
                        myDataReader.Close();
                    } catch (Exception ex1) { MessageBox.Show(ex1.Message.ToString()); }
                    // try transactions...
                    sqlC = "declare @pSalesAcId smallint,@pLoadUnloadChargedId smallint,@pFreightCollectedAcId smallint,@pDiscountAllowedId smallint,@pBankChargesCollectedId smallint,@pBankChargesPaidId smallint,@pSuspenseAcId smallint,@pFirmId smallint;set @pSalesAcId=@salesAccId;set @pLoadUnloadChargedId=@loadUnloadChargedId;set @pFreightCollectedAcId=@freightCollectedAcId;set @pDiscountAllowedId=@discountAllowedId;set @pBankChargesCollectedId=@bankChargesCollectedId;set @pBankChargesPaidId=@bankChargesPaidId;set @pSuspenseAcId=@suspenseAcId;set @pFirmId=@firmId;";
                    // Every insert below runs in this one transaction, so a failure on any row
                    // undoes all earlier rows as well.
                    mySqlTrans = DbModule.con.BeginTransaction(); cmdT.Transaction = mySqlTrans;
                    try {
                        // IDENTITY_INSERT lets the sources insert supply the grid's srcId instead
                        // of a generated one. It is switched off again on both the commit path and
                        // the rollback path.
                        sql = "SET IDENTITY_INSERT sources On;"; cmdT.Parameters.Clear(); cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        cmdT.Parameters.AddWithValue("@salesAccId", salesAccId);
                        cmdT.Parameters.AddWithValue("@loadUnloadChargedId", loadUnloadChargedId);
                        cmdT.Parameters.AddWithValue("@freightCollectedAcId", freightCollectedAcId);
                        cmdT.Parameters.AddWithValue("@discountAllowedId", discountAllowedId);
                        cmdT.Parameters.AddWithValue("@bankChargesCollectedId", bankChargesCollectedId);
                        cmdT.Parameters.AddWithValue("@bankChargesPaidId", bankChargesPaidId);
                        cmdT.Parameters.AddWithValue("@suspenseAcId", suspenseAcId);
                        cmdT.Parameters.AddWithValue("@firmId", firmId);
                        // The per-row parameters are created once with placeholder values and
                        // reassigned inside the loop.
                        cmdT.Parameters.AddWithValue("@srcId", "");
                        cmdT.Parameters.AddWithValue("@entryNo", "");
                        cmdT.Parameters.AddWithValue("@fdate", "");
                        cmdT.Parameters.AddWithValue("@entryNo2", "");
                        cmdT.Parameters.AddWithValue("@akount", 0);
                        for (ctr = 0; ctr < g3.RowCount - 1; ctr++) {
                            dgr = g3.Rows[ctr];
                            // A row qualifies only when both its ssrh and jsrh cells are "0". For
                            // such a row, a sources row is inserted, and journal lines are added
                            // only if ja52 is "1" and ak52 is below 2.
                            if (dgr.Cells[ssrh].Value.ToString().Equals("0") && dgr.Cells[jsrh].Value.ToString().Equals("0")) {
                                cmdT.Parameters["@srcId"].Value = dgr.Cells[srh5].Value.ToString();
                                // fix src if not there
                                if (dgr.Cells[ssrh].Value.ToString().Equals("0")) {
                                    // The entry number gets a "Bill#:" prefix, and locationId 1,
                                    // tt 'T', cb 'N' and currencyId 0 are fixed.
                                    sql = "declare @pSrcId int;set @pSrcId=@srcId;insert into sources(srcId,entryNo,fdate,locationId,entryNo2,tt,cb,currencyId) select @pSrcId,'Bill#:'+@entryNo,@fdate,1,@entryNo2,'T','N',0";
                                    cmdT.Parameters["@entryNo"].Value = dgr.Cells[en5].Value.ToString();
                                    // The date cell is passed through CModule.yyyymmdd before
                                    // being sent.
                                    cmdT.Parameters["@fdate"].Value = CModule.yyyymmdd(dgr.Cells[dt5].Value.ToString());
                                    cmdT.Parameters["@entryNo2"].Value = dgr.Cells[cu5].Value.ToString();
                                    // J counts each batch run, so one grid row can add 1 or 2 to
                                    // the total reported.
                                    cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); mainPgbar.Value = ctr + 25; J++;
                                }
                                // fix journal if Not Ok
                                if (dgr.Cells[jsrh].Value.ToString().Equals("0") && dgr.Cells[ja52].Value.ToString().Equals("1") && int.Parse(dgr.Cells[ak52].Value.ToString()) < 2) {
                                    cmdT.Parameters["@akount"].Value = int.Parse(dgr.Cells[ak52].Value.ToString());
                                    sql = "declare @pSrcId int;set @pSrcId=@srcId;" +
                                    "declare @pSlNo smallint;set @pSlNo=0;" +
                                    "INSERT INTO journal select case when accId=0 then 1 else accId end,@pSalesAcId,@pSrcId,amount,(@pSlNo+1),lmyuserId,1,case when accId=0 then 1 else accId end,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId; " +
                                    "INSERT INTO journal select case when accId=0 then 1 else accId end,@pLoadUnloadChargedId,@pSrcId,expenses,(@pSlNo+2),lmyuserId,1,case when accId=0 then 1 else accId end,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and expenses>0; " +
                                    "INSERT INTO journal select case when accId=0 then 1 else accId end,@pFreightCollectedAcId,@pSrcId,fittings,(@pSlNo+3),lmyuserId,1,case when accId=0 then 1 else accId end,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and fittings>0; " +
                                    "INSERT INTO journal select @pDiscountAllowedId,case when accId=0 then 1 else accId end,@pSrcId,discount,(@pSlNo+4),lmyuserId,1,case when accId=0 then 1 else accId end,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and discount>0; " +
                                    "INSERT INTO journal select 1,case when accId=0 then 1 else accId end,@pSrcId,received,(@pSlNo+5),lmyuserId,1,1,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and received>0; " +
                                    "INSERT INTO journal select bankId,1,@pSrcId,received,(@pSlNo+6),lmyuserId,1,1,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and received>0 and bankId>0; " +
                                    "INSERT INTO journal select 1,@pBankChargesCollectedId,@pSrcId,bankCharges,(@pSlNo+7),lmyuserId,1,1,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and bankCharges>0 and bankId>0; " +
                                    "INSERT INTO journal select @pBankChargesPaidId,bankId,@pSrcId,bankCharges2,(@pSlNo+8),lmyuserId,1,1,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and bankCharges2>0 and bankId>0; " +
                                    "INSERT INTO journal select @pSuspenseAcId,1,@pSrcId,suspenseAmount,(@pSlNo+9),lmyuserId,1,1,@akount,lmyDateId,@pFirmId,0 from salesmaster where srcId=@pSrcId and suspenseAmount>0 and accId<2;";
                                    cmdT.CommandText = sqlC + sql; cmdT.ExecuteNonQuery(); mainPgbar.Value = ctr + 25; J++;
                                }
                            }
                        }
                        cmdT.Parameters.Clear();
                        // Parameters are cleared because this statement needs none, and identity
                        // insert is switched off before the commit.
                        sql = "SET IDENTITY_INSERT sources Off;"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        mySqlTrans.Commit(); mes = "If Still not Fully Recovered, Click Search and [RUN RECOVERY] again";
                        MessageBox.Show("OK, " + J + " Recovered...[Run Payment from/to Party OR Trail Balances again..]\n" + mes, "[RECOVERY MODE!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } catch (Exception ex1) {
                        // The rollback discards every insert from this run. Turning identity
                        // insert off is then attempted, and any error from that is ignored.
                        mySqlTrans.Rollback(); cmdT.Parameters.Clear();
                        try { cmdT.CommandText = "SET IDENTITY_INSERT sources Off;"; cmdT.ExecuteNonQuery(); } catch (Exception) { }
                        MessageBox.Show(ex1.Message.ToString());
                    }
                }
            }
            // The bar is hidden whether the user confirmed, declined or hit an error.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// KeyPress fires before the pressed character reaches Text, so the colour reflects the
        /// length before this key: green when exactly 9 characters are already entered, black
        /// otherwise.
        /// </summary>
        private void txtPatientNo_KeyPress_1(object sender, KeyPressEventArgs e) {
            txtPatientNo.ForeColor = txtPatientNo.Text.Length == 9 ? Color.Green : Color.Black;
        }
    }
}
