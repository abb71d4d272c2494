/*
 * Saves a purchase order or goods received note (GRN), loads an existing order into the item grid,
 * lays out the grid and copies grid rows into the entry boxes. The mode comes from the form's Tag:
 * whenever it contains "grn" the form works on received notes, otherwise on purchase orders. The
 * grid g1 is reached through integer column-index fields (ic, qy, rt, it, pih and others), which
 * alignControls may swap. btnOrderNo_Click fills the grid and stores the loaded order's srcId in
 * btnOrderNo.Tag; btnAdd_Click then uses that id as the entry to edit or as the order a new GRN
 * refers to. formLoaded stops g1_CellClick from reacting while the grid is being rewritten.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary.SpreadSheet;
using System.Configuration;

namespace Welsaren{
    public partial class PurchasesOrder : Form{

        /// <summary>
        /// Handles both Add and Edit: sender is compared with btnEdit and btnAdd to choose the
        /// behaviour. Inputs are checked and the grid rows are counted before any database write.
        /// Then the header, every line and, for auto-numbered new orders, the number counter are
        /// written in one transaction.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e){
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // reqSrc is never changed here, so @pRequestSrcId is always sent as "0". ar holds the
            // parts of the "received/ordered" text in a GRN row.
            int ctr = 0, j = 0, rc = 0; float qty = 0; string entryId = "0",obj="",employeeId="0",reqSrc="0",clause="",notify=""; string[] ar=null;
            DataGridViewRow row; 
            // This runs outside any try block, so cmbCustomer.Tag must already hold the supplier's
            // accId, as btnOrderNo_Click sets it.
            string sysDate = CModule.dateTimeId(), accId = cmbCustomer.Tag.ToString();
            // CModule.dateTimeId signals a bad system date by returning "0". Any other value is
            // later sent as the Int parameter @pLmyDateId.
            if (sysDate.Equals("0")){
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Tag.ToString().Contains("grn")){
                // A new entry sends "0" as its source id. Edit sends the srcId that
                // btnOrderNo_Click stored in btnOrderNo.Tag.
                entryId = (sender == btnEdit ? btnOrderNo.Tag.ToString() : "0");
                // An empty order number is accepted only when chkAuto is checked, because the
                // number is then generated before the transaction.
                if (txtOrderNo.Text.Trim().Equals("") && !chkAuto.Checked){
                    MessageBox.Show("Purchase Order No Missing..", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    return;
                }
            }else{
                // In GRN mode an edit takes its id from btnGrnNo.Tag. The automatic numbering
                // below applies only to purchase orders.
                entryId = (sender == btnEdit ? btnGrnNo.Tag.ToString() : "0");
                if (txtGrnNo.Text.Trim().Equals("") && !chkAuto.Checked){
                    MessageBox.Show("Goods Received Note No [GRN No] Missing..", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (askB4SavingIm){
                obj = (Tag.ToString().Contains("grn") ? "[Goods Received Note]" : "[Purchase Order]");
                if (MessageBox.Show("Continue with Saving?", obj, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
            }
            try{
                rc = 0;
                // Counts the rows to save. The last grid row is skipped and the scan stops at the
                // first row with an empty code cell. A row counts only when its quantity, rate and
                // item cells are all non-empty. Any null cell value throws here and the catch
                // below shows the message.
                for (j = 0; j < g1.Rows.Count - 1; j++) { 
                    row = g1.Rows[j]; 
                    if (row.Cells[ic].Value.ToString() == "") { break; } 
                    if (row.Cells[qy].Value.ToString().Equals("") == false && 
                        row.Cells[rt].Value.ToString().Equals("") == false && 
                        row.Cells[it].Value.ToString().Equals("") == false) { rc++; } 
                }
                // rc is used as a count of leading rows, so rows 0 to rc-1 are checked and saved
                // by position. float.Parse throws on a non-numeric quantity and the catch below
                // reports it.
                for (j = 0; j < rc; j++){
                    row = g1.Rows[j];
                    if (row.Cells[ic].Value.ToString() != ""){
                        // A zero quantity, or an item text shorter than 3 characters, stops the
                        // save. The row is reported by its 1-based serial number.
                        if (float.Parse(row.Cells[qy].Value.ToString()) == 0 || row.Cells[it].Value.ToString().Length < 3){
                            MessageBox.Show("Invalid Code/Quantity at S#" + (j + 1).ToString()); return;
                        }
                    }
                    // With exact matching on, qy0 holds "received/ordered" as loaded by
                    // btnOrderNo_Click. Example: qy0 "4/10" and qy "7" give 4+7=11 > 10, so the
                    // save is refused. If qy0 has no '/', the ordered quantity is taken as 0 and
                    // any positive entry fails.
                    if (chkPorderGrnExact.Checked && Tag.ToString().Contains("grn")) {
                        clause = row.Cells[qy].Value.ToString().Equals("") ? "0" : row.Cells[qy].Value.ToString();
                        obj = row.Cells[qy0].Value.ToString().Equals("") ? "0" : row.Cells[qy0].Value.ToString();
                        ar = obj.Split('/');
                        obj = (ar.Length>1 ? ar[1] : "0");
                        if (float.Parse(ar[0])+float.Parse(clause) > float.Parse(obj)) {
                            notify = " [Total Goods Received Qty:" + (float.Parse(ar[0]) + float.Parse(clause)).ToString() + " Exceeds Order Qty:" + obj + "]";
                            MessageBox.Show("Invalid Qty at S#:" + (j + 1).ToString()+notify, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // Checked after the validation loop. With rc at 0 that loop does nothing, so an
                // empty cart reaches this message.
                if (rc == 0){
                    MessageBox.Show("Type One/More Item in the Cart & Try Again..", "{Empty Cart]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                // The employee number is embedded in the SQL filter with single quotes doubled, so
                // a quote in the text cannot end the literal.
                employeeId = DbModule.getSingleFieldT("employees", "employeeId", "employeeNo='" + cmbEmpNo.Text.Replace("'", "''") + "'");
                // A new purchase order gets its number here, before the transaction. The matching
                // counter update runs at the end, inside the transaction.
                if (!Tag.ToString().Contains("grn") && sender==btnAdd && chkAuto.Checked) { txtOrderNo.Text = DbModule.getEntryNoWithYear("purOrderNo", DbModule.loginLocationId); }
            } catch (Exception exc) { mainPgbar.Visible = false; MessageBox.Show(exc.Message); return; }
            // All three procedures share this transaction on DbModule.con through cmdW. A failure
            // in any line write therefore undoes the header as well.
            SqlTransaction tnx = DbModule.con.BeginTransaction(); cmdW.Transaction = tnx;
            // On any exception the catch rolls back. An exception text containing "UQ" is reported
            // as a duplicate order number; anything else shows its message.
            try {
                cmdW.CommandText = "add_edit_pOrderMaster"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = entryId;
                // The entry number comes from the GRN box or the order box, according to the mode.
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = (Tag.ToString().Contains("grn") ? txtGrnNo.Text.Trim() : txtOrderNo.Text.Trim());
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = lblGrandTotal.Text;
                cmdW.Parameters.Add("@pfdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pInterState", SqlDbType.Char).Value = cmbInterState.SelectedIndex.ToString();
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = "0";
                cmdW.Parameters.Add("@pAdvance", SqlDbType.Float).Value = "0"; 
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sysDate;
                cmdW.Parameters.Add("@pRequestSrcId", SqlDbType.Int).Value = reqSrc;
                // "Y" marks a GRN. In that mode @pViaSrcId carries the loaded order's srcId so the
                // note refers to its order; orders send "0".
                cmdW.Parameters.Add("@pGrn", SqlDbType.Char).Value = (Tag.ToString().Contains("grn") ? "Y" : "N");
                cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = (Tag.ToString().Contains("grn") ? btnOrderNo.Tag.ToString() : "0");
                // Empty remarks are stored as "NA". btnOrderNo_Click turns "NA" back into an empty
                // box when it loads the order.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.NVarChar).Value = (txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim());
                cmdW.Parameters.Add("@pDeliveryNo", SqlDbType.NVarChar).Value = (txtDeliveryNo.Text.Trim().Equals("") ? "NA" : txtDeliveryNo.Text.Trim());
                cmdW.Parameters.Add("@pRemarks1", SqlDbType.NVarChar).Value = (txtRemarks1.Text.Trim().Equals("") ? "NA" : txtRemarks1.Text.Trim());
                cmdW.Parameters.Add("@pRemarks2", SqlDbType.NVarChar).Value = (txtRemarks2.Text.Trim().Equals("") ? "NA" : txtRemarks2.Text.Trim());
                cmdW.Parameters.Add("@pRemarks3", SqlDbType.NVarChar).Value = (txtRemarks3.Text.Trim().Equals("") ? "NA" : txtRemarks3.Text.Trim());
                cmdW.Parameters.Add("@pRemarks4", SqlDbType.NVarChar).Value = (txtRemarks4.Text.Trim().Equals("") ? "NA" : txtRemarks4.Text.Trim());
                // The id returned by the header procedure becomes @pSrcId for every line written
                // below.
                entryId = cmdW.ExecuteScalar().ToString(); 
                // The progress bar was set up with Maximum 200 and Value 25. It moves to 150 once
                // the header is written.
                ctr = 0; mainPgbar.Value = 150;
                // The parameters are added once and reused by position in the loop. Indexes 1 to 4
                // are product, quantity, rate and serial; 7 and 8 are the tax amount and tax rate.
                // 0, 5 and 6 keep fixed values. Changing the order of the Add calls changes what
                // those indexes refer to.
                cmdW.CommandText = "add_pOrderSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = entryId;
                cmdW.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = 0; 
                cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                for (j = 0; j < rc; j++){
                    row = g1.Rows[j]; ctr++;
                    // The result is discarded. The call only throws on a non-numeric rate, which
                    // rolls the whole save back.
                    float.Parse(row.Cells[rt].Value.ToString());
                    // The stored quantity is the entered quantity times the unit ratio in ruh.
                    // Example: 2.5 with ratio 12 is saved as 30. The ratio is parsed as an int, so
                    // a decimal ratio throws.
                    qty = float.Parse(row.Cells[qy].Value.ToString()) * int.Parse(row.Cells[ruh].Value.ToString());
                    cmdW.Parameters[1].Value = row.Cells[pih].Value.ToString();
                    cmdW.Parameters[2].Value = qty;
                    cmdW.Parameters[3].Value = row.Cells[rt].Value.ToString();
                    // The line serial number is the row position plus one, so saved lines are
                    // renumbered from 1 in grid order.
                    cmdW.Parameters[4].Value = (j + 1).ToString();
                    // An empty tax amount or tax rate is sent as "0".
                    cmdW.Parameters[7].Value = (row.Cells[tx].Value.ToString().Equals("") ? "0" : row.Cells[tx].Value.ToString());
                    cmdW.Parameters[8].Value = (row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString());
                    cmdW.ExecuteNonQuery(); 
                    mainPgbar.Value = j;
                }
                // Uses the same condition as the numbering step before the transaction. The
                // counter therefore advances only if the order itself commits.
                if (!Tag.ToString().Contains("grn") && sender == btnAdd && chkAuto.Checked) {
                    cmdW.CommandText = "update_entryNo_on_locationId"; 
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "purOrderNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtOrderNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                tnx.Commit(); MessageBox.Show("OK..");
                mainPgbar.Visible = false;
                // After a commit Add, Edit and Remove are disabled, so the same entry cannot be
                // submitted again until the form is reloaded.
                btnAdd.Enabled = false; btnEdit.Enabled = false; btnRemove.Enabled = false;
                btnPdfOrder.Enabled = true; btnPdfGrn.Enabled = true;
            } catch (Exception exc) { tnx.Rollback(); if (exc.ToString().Contains("UQ")) { MessageBox.Show("Duplicate Order No", txtOrderNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); } else { MessageBox.Show(exc.Message); } }
        }

        /// <summary>
        /// The form's Tag can carry a number after a ';'. The first CModule.displayorder entry
        /// equal to that number is reset to 0 before closing. Example: if the second part is "3",
        /// the first slot holding 3 becomes 0. Errors are ignored and the form always closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            try {
                string[] tagParts = Tag.ToString().Split(';');
                int i=0; 
                // TryParse guards the second part, so the int.Parse inside the loop cannot fail.
                if (tagParts.Length > 1 && int.TryParse(tagParts[1],out  i)) {
                    for (int j = 0; j < CModule.displayorder.Length; j++) {
                        if (CModule.displayorder[j] == int.Parse(tagParts[1])) {
                            CModule.displayorder[j] = 0;
                            break;
                        }
                    }
                }
            } catch (Exception) { };
           this.Close();
        }

        private void btnOrderNo_Click(object sender, EventArgs e){
            int srcId = 0;
            SqlDataReader dr = null; DataGridViewRow row; int j = 0; 
            // Clearing formLoaded keeps g1_CellClick from copying cells into the entry boxes while
            // the grid is rewritten.
            formLoaded = false;
            // The lookup runs only when the order number differs from the last one handled.
            // oldOrderNo is updated after a load or an exception, but not on the invalid-number
            // return, so that number can be retried.
            if (txtOrderNo.Text.Trim().Equals("") == false && oldOrderNo.Equals(txtOrderNo.Text.Trim()) == false){
                try{
                    cmdR.CommandText = "select_pOrderMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtOrderNo.Text.Trim();
                    cmdR.Parameters.Add("@pGrn",SqlDbType.Char).Value="N";
                    dr = cmdR.ExecuteReader();
                    // If no row comes back, srcId stays 0 and the invalid-number branch below
                    // runs.
                    if (dr.Read()) {
                        srcId = int.Parse(dr["srcId"].ToString());
                        lblGrandTotal.Text = string.Format(fmtStr, dr["total"]);
                        // In GRN mode the order date goes only into lblHelp0, so dtpDate keeps the
                        // date of the note being entered.
                        if (Tag.ToString().Contains("grn")) {
                            lblHelp0.Text = "ORDER DATE: "+dr["fdate"].ToString() ;
                        }else {
                            dtpDate.Text = dr["fdate"].ToString();
                        }                  
                        cmbInterState.SelectedIndex = int.Parse(dr["interState"].ToString());
                        cmbCustomer.Text = dr["supplier"].ToString(); cmbEmpNo.Text = dr["employeeNo"].ToString(); lblEmployee.Text = dr["employee"].ToString();
                        cmbCustomer.Tag = dr["accId"].ToString();
                        // The proposed GRN number is the order number, a dash, and viaSrcIds plus
                        // one. Example: "PO12" with viaSrcIds 2 gives "PO12-3".
                        txtGrnNo.Text = txtOrderNo.Text.Trim() + "-" + (int.Parse(dr["viaSrcIds"].ToString()) + 1).ToString();
                        txtCustNo.Text = dr["custNo"].ToString();
                        // btnAdd_Click reads this srcId back from btnOrderNo.Tag.
                        lblEmail.Text = dr["emailId"].ToString(); btnOrderNo.Tag = srcId;
                        // A non-zero currency stores "id;rate" in lblCurrency.Tag, shows the
                        // abbreviation with the rate, and turns automatic tax off.
                        if (!dr["currencyId"].ToString().Equals("0")) { lblCurrency.Tag = dr["currencyId"].ToString() + ";"+dr["exgrate"].ToString(); lblCurrency.Text = dr["abvr"].ToString() + ": " + dr["exgrate"].ToString(); chkAutoTax.Checked = false; }
                        txtRemarks.Text = (dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString());
                        txtRemarks1.Text = (dr["remarks1"].ToString().Equals("NA") ? "" : dr["remarks1"].ToString());
                        txtRemarks2.Text = (dr["remarks2"].ToString().Equals("NA") ? "" : dr["remarks2"].ToString());
                        txtRemarks3.Text = (dr["remarks3"].ToString().Equals("NA") ? "" : dr["remarks3"].ToString());
                        txtRemarks4.Text = (dr["remarks4"].ToString().Equals("NA") ? "" : dr["remarks4"].ToString());
                    }
                    dr.Close();
                    int k=0,l=0;
                    if (srcId > 0){
                        // Blanks every row except the last. Cells from column igh onward are then
                        // set to "0" instead of "".
                        for (j = 0; j < g1.RowCount-1; j++){
                            row = g1.Rows[j];
                            for( k=0; k<g1.ColumnCount; k++ ){ row.Cells[k].Value = ""; }
                            for( l=igh; l<g1.ColumnCount; l++ ){ row.Cells[l].Value = "0"; }
                        }
                        cmdR.CommandText = "select_pOrderSubDetails_on_SrcId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        // The location sent here is the constant 1, whereas the save path sends
                        // DbModule.loginLocationId.
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        // Decimal places are 2 when fmtStr is "{0:0.00}" and 3 for any other
                        // format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();                        
                        dr = cmdR.ExecuteReader();
                        // Lines fill rows 0, 1, 2… in reader order. If there are more lines than
                        // grid rows, g1.Rows[j] throws. The empty catch then ends loading and
                        // oldOrderNo is still updated.
                        for (j = -1; dr.Read(); ){
                            j++;
                            row = g1.Rows[j];
                            row.Cells[sl].Value = dr[0].ToString();
                            row.Cells[cy].Value=dr[1].ToString(); 
                            row.Cells[ic].Value=dr[2].ToString();
                            // ich keeps a copy of the code, and cch (below) a copy of the part
                            // number.
                            row.Cells[ich].Value = row.Cells[ic].Value.ToString();
                            // Orders show the ordered quantity in qy. GRNs put "received/ordered"
                            // in qy0 for the exact-match check in btnAdd_Click and leave qy blank
                            // for the received amount.
                            if (!Tag.ToString().Contains("grn")) {
                                row.Cells[qy0].Value = "0"; row.Cells[qy].Value = dr["quantity"].ToString();
                            } else {
                                row.Cells[qy0].Value = dr["RcvdQty"].ToString() + "/" + dr["quantity"].ToString(); row.Cells[qy].Value ="";
                            }
                            row.Cells[rt].Value=dr["Rate"].ToString(); 
                            row.Cells[am].Value = dr["Amount"].ToString();
                            row.Cells[it].Value = dr["Product"].ToString();
                            row.Cells[ut].Value = dr["Unit"].ToString();
                            row.Cells[igh].Value = dr["igId"].ToString();
                            row.Cells[pih].Value = dr["prodId"].ToString();
                            row.Cells[ruh].Value = dr["ruRatio"].ToString();
                            row.Cells[cc].Value = dr["partNo"].ToString();
                            row.Cells[tx].Value =dr["taxes"].ToString();
                            row.Cells[txh].Value = dr["taxRate"].ToString();
                            row.Cells[cch].Value = dr["partNo"].ToString();
                        }
                        dr.Close();
                        findTotals(true);
                    }else {
                        MessageBox.Show("Type a Valid Order No & Try Again..", "Invalid Order No "+txtOrderNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        formLoaded = true;
                        return;
                    }
                    // A loaded order can be edited, removed or printed. In GRN mode only Add is
                    // enabled, so the order becomes the source of a new note.
                    if (!Tag.ToString().Contains("grn")) {
                        btnAdd.Enabled = false; btnEdit.Enabled = true; btnRemove.Enabled = true; btnPdfOrder.Enabled = true;
                    }else {
                        btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
                    }
                }catch (Exception){
                }finally{
                    // Closes whichever reader is still open if reading stopped early or threw.
                    if (dr != null) { dr.Close(); }
                }
            }
            oldOrderNo = txtOrderNo.Text.Trim();
            formLoaded = true;
        }

        /// <summary>
        /// Enter moves focus to btnOrderNo. Every typed character is converted to upper case.
        /// </summary>
        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e){
            if (e.KeyChar == '\r'){ btnOrderNo.Focus(); }
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }

        /// <summary>
        /// Enter moves focus to the supplier box. Every key except backspace (8) is marked handled,
        /// so nothing else can be typed here.
        /// </summary>
        private void cmbSalesTo_KeyPress(object sender, KeyPressEventArgs e){
            if (e.KeyChar == '\r'){ cmbCustomer.Focus(); }
            if (e.KeyChar != 8) { e.Handled = true; }
        }

        /// <summary>
        /// Sizes each grid column to its matching entry box scaled by f percent, plus fixed
        /// offsets, so the columns line up with the boxes. Example: an offset setting of 5 gives
        /// f=105, and a 60-pixel txtQy gives 63+2=65. Features that are turned off get their
        /// columns and boxes hidden. In tabMiddle, layout column n+1 belongs to grid column n.
        /// </summary>
        private void alignControls(){
            float f = 0; int z=0;

            try{
                // A missing or non-numeric setting throws. The empty catch at the end then skips
                // all remaining layout steps.
                f = (100+float.Parse(ConfigurationManager.AppSettings["columResnOffsetPorder"]));
                if (!medicalStore) {
                    tabMiddle.ColumnStyles[mf + 1].SizeType = SizeType.Absolute; tabMiddle.ColumnStyles[mf + 1].Width = 0; g1.Columns[mf].Visible = false;
                    tabMiddle.ColumnStyles[bh + 1].SizeType = SizeType.Absolute; tabMiddle.ColumnStyles[bh + 1].Width = 0; g1.Columns[bh].Visible = false;
                    tabMiddle.ColumnStyles[ey + 1].SizeType = SizeType.Absolute; tabMiddle.ColumnStyles[ey + 1].Width = 0; g1.Columns[ey].Visible = false;
                    lblMfg.Visible = false; txtMfg.Visible = false; chkExpired.Visible = false;  lblBh.Visible = false;
                    txtBh.Visible = false;  lblEy.Visible = false; txtEy.Visible = false;
                }
                if (!showPartNo && lblCc.Tag.ToString().Equals("0") ) {
                    tabMiddle.ColumnStyles[cc + 1].SizeType = SizeType.Absolute;  tabMiddle.ColumnStyles[cc + 1].Width = 0;
                    g1.Columns[cc].Visible = false;
                    txtCc.Visible = false; lblCc.Visible = false;
                }
                if (!taxesFirm) {
                    tabMiddle.ColumnStyles[tx + 1].SizeType = SizeType.Absolute;  tabMiddle.ColumnStyles[tx + 1].Width = 0;
                    g1.Columns[tx].Visible = false;
                    lblTx.Visible = false;  txtTx.Visible = false;
                }
                if (!Tag.ToString().Contains("grn")) {
                    tabMiddle.ColumnStyles[qy0 + 1].SizeType = SizeType.Absolute; tabMiddle.ColumnStyles[qy0 + 1].Width = 0;
                    g1.Columns[qy0].Visible = false;
                    lblQy0.Visible = false; txtQy0.Visible = false;
                }
                // With lblCc.Tag "1", the ic and cc index fields are swapped, so the part-number
                // column acts as the code column for every method that uses them. Running this
                // method again would swap them back.
                if (lblCc.Tag.ToString().Equals("1")) {
                    lblIc.Text = lblCc.Text; lblCc.Text = "Code"; z=ic; ic=cc;cc=z;
                }
                // These ic and cc widths are replaced further down: cc at the generic loop of
                // widths and both again in the final block.
                if (lblCc.Tag.ToString().Equals("0")){
                    g1.Columns[ic].Width = Convert.ToInt16(txtIc.Width * f / 100) +
                        int.Parse(ConfigurationManager.AppSettings["columResnOffsetPorderCode"]);
                    g1.Columns[cc].Width = Convert.ToInt16(txtCc.Width * f / 100) + 3; 
                }else{
                    g1.Columns[cc].Width = Convert.ToInt16(txtIc.Width * f / 100) +
                        int.Parse(ConfigurationManager.AppSettings["columResnOffsetPorderCode"]) ;                    
                    g1.Columns[ic].Width = Convert.ToInt16(txtCc.Width * f / 100) + 3;
                }
                g1.RowHeadersWidth = Convert.ToInt16(cmdPlus.Width * f / 100) -3;
                g1.Columns[sl].Width = Convert.ToInt16(txtSl.Width * f / 100) +5;
                g1.Columns[cy].Width = Convert.ToInt16(txtCy.Width * f / 100)+3;               
                g1.Columns[qy0].Width = Convert.ToInt16(txtQy0.Width * f / 100) + 2;
                g1.Columns[mf].Width = Convert.ToInt16(txtMfg.Width * f / 100) + 2;
                g1.Columns[qy].Width = Convert.ToInt16(txtQy.Width * f / 100) + 2;
                g1.Columns[rt].Width = Convert.ToInt16(txtRt.Width * f / 100)+ 
                    int.Parse(ConfigurationManager.AppSettings["columResnOffsetPorderRate"]); 
                g1.Columns[it].Width = Convert.ToInt16(txtIt.Width * f / 100)+
                    int.Parse(ConfigurationManager.AppSettings["columResnOffsetPorderProd"]); 
                g1.Columns[bh].Width = Convert.ToInt16(txtBh.Width * f / 100) + 2;
                g1.Columns[ey].Width = Convert.ToInt16(txtEy.Width * f / 100) + 2;
                g1.Columns[am].Width = Convert.ToInt16(txtAm.Width * f / 100)+ 
                    int.Parse(ConfigurationManager.AppSettings["columResnOffsetPorderAmt"]); 
                g1.Columns[tx].Width = Convert.ToInt16(txtTx.Width * f / 100) + 2;
                g1.Columns[cc].Width = Convert.ToInt16(txtCc.Width * f / 100) + 2;                
                g1.Columns[mp].Width = Convert.ToInt16(txtMrp.Width * f / 100) + 2;
                g1.Columns[ut].Width = Convert.ToInt16(txtUt.Width * f / 100) + 2;
                // Freezing these columns keeps serial, category, code, quantity and rate in view
                // when the grid scrolls sideways.
                g1.Columns[sl].Frozen = true; g1.Columns[cy].Frozen = true;
                g1.Columns[ic].Frozen = true;
                g1.Columns[qy].Frozen = true; 
                g1.Columns[rt].Frozen = true;
                // The final code widths use txtCodeOffset instead of the configured code offset,
                // and give the other column no extra pixels.
                if (lblCc.Tag.ToString().Equals("0")) {
                    g1.Columns[ic].Width = Convert.ToInt16(txtIc.Width * f / 100) +
                        int.Parse(txtCodeOffset.Text);
                    g1.Columns[cc].Width = Convert.ToInt16(txtCc.Width * f / 100) ;
                } else {
                    g1.Columns[cc].Width = Convert.ToInt16(txtIc.Width * f / 100) +
                        int.Parse(txtCodeOffset.Text);
                    g1.Columns[ic].Width = Convert.ToInt16(txtCc.Width * f / 100) ;
                }
                // Columns from skh onward are hidden in g1. g2 then copies g1's widths and
                // visibility, which needs g2 to have at least as many columns.
                for ( z = skh; z < g1.ColumnCount; z++){ g1.Columns[z].Visible = false; }
                for (int i = 0; i < g1.ColumnCount; i++){
                    g2.Columns[i].Width = g1.Columns[i].Width; g2.Columns[i].Visible = (g1.Columns[i].Visible == false ? false : true);
                }//for
                // The details list takes 80% of the grid width. g2 shows its skh column even
                // though g1 hides it.
                lvwDetails.Width = (g1.Width * 80) / 100;
                g2.Columns[skh].Visible = true; g2.RowHeadersWidth = g1.RowHeadersWidth;
            }catch (Exception ){ }
        }

        /// <summary>
        /// Works only once formLoaded is set. The entry boxes are reset to defaults, then the
        /// clicked row's non-empty cells are copied into them. txtSl, txtEy, txtQy0, txtUt and
        /// txtMrp are not reset, so they keep earlier values when the row's cell is empty.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e){
            if (formLoaded) {
                txtCy.Text = ""; txtIc.Text = ""; txtQy.Text = "0"; txtRt.Text = "0.00"; 
                txtBh.Text = "";  txtAm.Text = "0.00"; txtIt.Text = ""; txtTx.Text = "0.00"; txtCc.Text = "";
                try {
                    // The last grid row is excluded. g1R records the clicked row for later use.
                    if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1){
                        g1R = e.RowIndex;
                        if (g1.CurrentRow.Cells[sl].Value.ToString() != "") { txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString(); }
                        if (g1.CurrentRow.Cells[cy].Value.ToString() != "") { txtCy.Text = g1.CurrentRow.Cells[cy].Value.ToString(); }
                        // lblCc.Tag decides which cell feeds txtIc and which feeds txtCc. A
                        // non-empty cc cell later overwrites txtCc whatever the tag says.
                        if (lblCc.Tag.ToString().Equals("0")) {
                            txtIc.Text = g1.CurrentRow.Cells[ic].Value.ToString(); txtCc.Text = g1.CurrentRow.Cells[cc].Value.ToString(); 
                        }else{
                            txtIc.Text = g1.CurrentRow.Cells[cc].Value.ToString(); txtCc.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                        }
                        if (g1.CurrentRow.Cells[qy].Value.ToString() != "") { txtQy.Text = g1.CurrentRow.Cells[qy].Value.ToString(); }
                        if (g1.CurrentRow.Cells[rt].Value.ToString() != "") { txtRt.Text = g1.CurrentRow.Cells[rt].Value.ToString(); }
                        if (g1.CurrentRow.Cells[bh].Value.ToString() != "") { txtBh.Text = g1.CurrentRow.Cells[bh].Value.ToString().Trim(); }

                        if (g1.CurrentRow.Cells[ey].Value.ToString() != "") { txtEy.Text = g1.CurrentRow.Cells[ey].Value.ToString(); }
                        if (g1.CurrentRow.Cells[qy0].Value.ToString() != "") { txtQy0.Text = g1.CurrentRow.Cells[qy0].Value.ToString(); }
                        if (g1.CurrentRow.Cells[tx].Value.ToString() != "") { txtTx.Text = g1.CurrentRow.Cells[tx].Value.ToString(); }
                        if (g1.CurrentRow.Cells[am].Value.ToString() != "") { txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString(); }
                        if (g1.CurrentRow.Cells[it].Value.ToString() != "") { txtIt.Text = g1.CurrentRow.Cells[it].Value.ToString(); }
                        if (g1.CurrentRow.Cells[ut].Value.ToString() != "") { txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString(); }
                        if (g1.CurrentRow.Cells[mp].Value.ToString() != "") { txtMrp.Text = g1.CurrentRow.Cells[mp].Value.ToString(); }
                        if (g1.CurrentRow.Cells[cc].Value.ToString() != "") { txtCc.Text = g1.CurrentRow.Cells[cc].Value.ToString(); }
                    }
                }catch (Exception ) { }
                // Focus goes to the box for the clicked column, with the caret at the end of its
                // text: quantity, rate, or the code box for any other column.
                try{
                    if (e.ColumnIndex == qy) {
                        txtQy.Focus(); txtQy.SelectionStart = (txtQy.Text.Length);                     
                    }else if (e.ColumnIndex == rt){
                        txtRt.Focus(); txtRt.SelectionStart = (txtRt.Text.Length);
                    }else{
                        txtIc.Focus(); txtIc.SelectionStart = (txtIc.Text.Length);
                    }
                }catch (Exception){}
            }
        }

        /// <summary>
        /// Writes the 1-based index of the entered g2 row into the serial cell of g1's current row.
        /// </summary>
        private void g2_CellEnter(object sender, DataGridViewCellEventArgs e){
            g1.CurrentRow.Cells[sl].Value = (e.RowIndex + 1).ToString();
        }

        /// <summary>
        /// Copies the expiry text from txtEy into the current row's ey cell when the control loses
        /// focus.
        /// </summary>
        private void dtpEy_Leave(object sender, EventArgs e){
            g1.CurrentRow.Cells[ey].Value=txtEy.Text;
        }
    }
}
