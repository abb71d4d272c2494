/*
 * Sets up the purchase request form when it opens and runs its item-code lookup. Sales_Load binds
 * the stored-procedure commands to the shared DbModule connection, reads settings, fills the lists
 * and sizes the g1 grid. It also adjusts the layout depending on whether the form's Tag contains
 * "worder" or "inner". The lookup starts when Enter is pressed in txtIc: fillItemDetails runs one
 * of three commands prepared during load and lists the matches in lvwDetails. Picking a match
 * copies it into the text boxes and the current g1 row. Leaving txtIc or the list then calls
 * fillColumnsFindDuplicateAndDeleteEmptyRows, and the listViewActive flag keeps that call from
 * running too early.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Configuration;
using ExcelLibrary.SpreadSheet;

namespace Welsaren {
    public partial class WoPurchaseRequest : Form {
        /// <summary>
        /// Load handler. Each block that talks to the database or reads the Tag sits in its own
        /// try, so a failure in one block skips only the rest of that block and loading carries on.
        /// The item commands prepared near the end take their decimal count from fmtStr, so the
        /// settings query has to run before they are built.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e) {
            Form fc;
            StatusStrip sts;
            try {
                // Looks up the main window's status strip by name and takes item index 3 as the
                // shared progress bar. The bar is advanced to 100, 150, 175 and 185 during loading
                // and hidden again at the end.
                fc = Application.OpenForms["MainForm"];
                sts = (StatusStrip)fc.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sts.Items[3];
            }
            catch (Exception) { }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            txtHeading.CharacterCasing = CharacterCasing.Upper;

            // Every command except cmdT is switched to stored-procedure mode, so their CommandText
            // values below are procedure names.
            string sw = CModule.dateTimeId();
            cmdW.Connection = DbModule.con; cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con; cmdCc.Connection = DbModule.con;
            cmdBn.Connection = DbModule.con; cmdTx.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con; cmdT.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBn.CommandType = CommandType.StoredProcedure;
            cmdTx.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            tab.TabPages.Remove(tabPage3);
            tab.TabPages.Remove(tabPage4);
            tab.TabPages.Remove(tabPage6);
            stc = false;
            tab.TabPages.Remove(tabPage6);
            string[] inputString;
            try {
                if (this.Tag != null) {
                    // Only the last ':'-separated part of the Tag is kept. For example, a Tag of
                    // "a:b:7" gives ctId "7", and a Tag with no ':' gives the whole string.
                    inputString = this.Tag.ToString().Split(':'); ctId = inputString[inputString.Length - 1];
                }
            }
            catch (Exception) { }

            try {
                // The old PurchaseRequest.pdf in the printingMedia folder is deleted only when
                // deleteOldPdf is "Y". A missing key throws on Equals, and the empty catch then
                // skips the deletion.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y")) {
                    string printPath = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(printPath + "PurchaseRequest.pdf");
                }
            }
            catch (Exception) { }

            // A "worder" Tag keeps the work-order controls. Any other Tag hides the entry-number,
            // job and request-number controls, moves the reference-number controls up into their
            // row, and gives txtReqRefNo the next "purchaseReqNo" number from DbModule.
            if (this.Tag.ToString().Contains("worder")) {
                tabPage1.Text = "Purchase Request on Workorder";
                lblJobDetails.Text = "* Name of Warehouse/Br, for Material is being Purchased.";
                lblJobDetails.Tag = lblJobDetails.Text;
                lblJobDetails.Top = lblJobDetails.Top + 3;
            }
            else {
                lblJobDetails.Text = "* Name of Warehouse/Br, for Material is being Purchased [Destination Warehouse/Br].";
                lblJobDetails.Tag = lblJobDetails.Text;
                lblRefNo.Top = lblEntryNo.Top; txtReqRefNo.Top = txtEntryNo.Top;
                cmdRefNoSearch.Top = txtReqRefNo.Top;
                chkAuto.Top = txtReqRefNo.Top;
                lblEntryNo.Visible = false;
                txtEntryNo.Visible = false;
                btnSearch.Visible = false;
                lblJobNo.Visible = false;
                cmbRequestNo.Visible = false;
                lblRequestNo.Visible = false;
                tabPage1.Text = "Purchase Request in General";
                lblRefNo.Visible = true;
                txtReqRefNo.Visible = true;
                cmdRefNoSearch.Visible = true;
                chkAuto.Visible = true;
                lblJobDetails.Left = cmbJobNo.Left;
                lblJobDetails.Width = 480;
                txtReqRefNo.Text = DbModule.getEntryNoWithYear("purchaseReqNo", 1);
            }
            tabPage2.BackColor = Color.FromArgb(196, 222, 232);
            tabPage3.BackColor = Color.FromArgb(196, 222, 232);
            tabPage4.BackColor = Color.FromArgb(196, 222, 232);
            tabPage5.BackColor = Color.FromArgb(196, 222, 232);
            tabPage6.BackColor = Color.FromArgb(196, 222, 232);
            tabPage7.BackColor = Color.FromArgb(196, 222, 232);

            SqlDataReader r = null;
            ArrayList al = new ArrayList(5);
            int index, end = 6;
            string supplierCatId;

            try {
                // A value of "1" for askb4SavingIm turns askB4SavingIm on, and any other value
                // turns it off.
                sw = ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = (sw.Equals("1")) ? true : false;
                // One select_entryValue call is reused for each setting by changing only @pFEntry.
                // A setting that returns "1" turns its flag on. paisaHas2DigitsOnly picks the
                // format: "1" gives "{0:0.00}" and anything else gives "{0:0.000}". If any call
                // returns no row, ToString on null throws, and the catch then skips everything
                // after it in this block.
                cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly"; fmtStr = ((cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}");
                cmdR.Parameters[0].Value = "searchProductListOnCc"; searchProductListOnCc = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "telecomDeptId"; cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "baladiyaFee2Estimate"; baladiyaFee2Estimate = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "medicalStore"; medicalStore = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "pRequstPdflinesFApval2Insructions"; txtLines2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "pRequestPdflinesprodList2delivery"; txtLines1.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showCCcodeInInventoryPages"; showCCcodeInInventoryPages = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "catalogCodeName"; lblCc.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "productName"; lblIt.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfSupplierCatId"; supplierCatId = cmdR.ExecuteScalar().ToString();
                mainPgbar.Value = 100;

                // Each reader is closed before the next command runs on the same connection. The
                // "-Select One-" placeholder is added after the database rows, so it appears last
                // in the list.
                cmdR.CommandText = "get_reasons_all"; cmdR.Parameters.Clear(); r = cmdR.ExecuteReader();
                while (r.Read()){
                    cmbReason.Items.Add(r["Reason"].ToString());
                }
                r.Close(); cmbReason.Items.Add("-Select One-"); cmbReason.Text = "-Select One-";

                cmdR.CommandText = "get_customercategories_all"; cmdR.Parameters.Clear(); r = cmdR.ExecuteReader();
                while (r.Read()) {
                    cmbCustomerType.Items.Add(r["category"].ToString());
                }
                r.Close(); cmbCustomerType.Items.Add("-Select One-");
                // If dfSupplierCatId does not parse, catId stays 0. A lookup result of "0" is
                // shown as the placeholder instead of as a category name.
                int catId; int.TryParse(supplierCatId, out catId);
                // formLoaded is true only while cmbCustomerType.Text is being assigned, so any
                // handler that fires during that assignment sees true.
                sw = DbModule.getSingleFieldT("customercategories", "category", "catId=" + catId); formLoaded = true;
                cmbCustomerType.Text = (sw == "0") ? "-Select One-" : sw; formLoaded = false;
                mainPgbar.Value = 150;

                // Each approval stage has a permission name in al, at positions 0 to 4. The loop
                // below uses the same position to choose which employee combo and label to fill.
                al.Add("PURCHASE REQUEST - ORIGINATOR");
                al.Add("PURCHASE REQUEST - CHECKING");
                al.Add("PURCHASE REQUEST - OVER-CHECKING");
                al.Add("PURCHASE REQUEST - APPROVAL");
                al.Add("PURCHASE REQUEST - FINAL APPROVAL");
                end = 5;
                lblEmployee.Text = ""; lblEmployee2.Text = ""; lblEmployee3.Text = "";
                lblEmployee4.Text = ""; lblEmployee5.Text = ""; lblEmployee6.Text = "";

                searchActive = true; gpbChecking.Enabled = false; gpbOverChecking.Enabled = false;
                gpbApproval.Enabled = false; gpbPassing.Enabled = false; gpbStoreClearance.Enabled = false;
                cmbEmpNo.Items.Add("-Select One-"); cmbEmpNo.Text = "-Select One-";
                cmbEmpNo2.Items.Add("-Select One-"); cmbEmpNo2.Text = "-Select One-";
                cmbEmpNo3.Items.Add("-Select One-"); cmbEmpNo3.Text = "-Select One-";
                cmbEmpNo4.Items.Add("-Select One-"); cmbEmpNo4.Text = "-Select One-";
                cmbEmpNo5.Items.Add("-Select One-"); cmbEmpNo5.Text = "-Select One-";
                cmbEmpNo6.Items.Add("-Select One-"); cmbEmpNo6.Text = "-Select One-";
                // Parameters are cleared once before the loop. They are added only when index is
                // 0, @pPermission first and @pUserId second, so later passes change Parameters[0]
                // and keep the same user id.
                cmdR.Parameters.Clear(); string[] info = null;
                for (index = 0; index < end; index++) {
                    cmdR.CommandText = "select_employees_on_permission";
                    if (index == 0) {
                        cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = al[index];
                        cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    }
                    else {
                        cmdR.Parameters[0].Value = al[index];
                    }
                    r = cmdR.ExecuteReader();
                    while (r.Read()) {
                        switch (index) {
                            case 0: cmbEmpNo.Items.Add(r["employeeNo"].ToString()); break;
                            case 1: cmbEmpNo2.Items.Add(r["employeeNo"].ToString()); break;
                            case 2: cmbEmpNo3.Items.Add(r["employeeNo"].ToString()); break;
                            case 3: cmbEmpNo4.Items.Add(r["employeeNo"].ToString()); break;
                            case 4: cmbEmpNo5.Items.Add(r["employeeNo"].ToString()); break;
                            case 5: cmbEmpNo6.Items.Add(r["employeeNo"].ToString()); break;
                        }
                    }
                    r.Close();
                    if (searchProductListOnCc == false){
                        optItemCode.Visible = false; optCatelogCode.Visible = false;
                    }
                    // check_permission_on_userId reuses the parameters that are already set for
                    // this stage. If its result has at least two ';'-separated parts, for example
                    // "E012;NAME ", the first part goes into the combo and the trimmed second part
                    // into the label. From stage 1 onward it also enables that stage's group box.
                    // A result without ';' changes nothing.
                    cmdR.CommandText = "check_permission_on_userId"; info = cmdR.ExecuteScalar().ToString().Split(';');
                    if (info.Length > 1) {
                        switch (index) {
                            case 0: cmbEmpNo.Text = info[0]; lblEmployee.Text = info[1].Trim(); break;
                            case 1: cmbEmpNo2.Text = info[0]; lblEmployee2.Text = info[1].Trim();
                                gpbChecking.Enabled = true; break;
                            case 2: cmbEmpNo3.Text = info[0]; lblEmployee3.Text = info[1].Trim(); 
                                gpbOverChecking.Enabled = true; break;
                            case 3: cmbEmpNo4.Text = info[0]; lblEmployee4.Text = info[1].Trim(); 
                                gpbApproval.Enabled = true; break;
                            case 4: cmbEmpNo5.Text = info[0]; lblEmployee5.Text = info[1].Trim(); 
                                gpbPassing.Enabled = true; break;
                            case 5: cmbEmpNo6.Text = info[0]; lblEmployee6.Text = info[1].Trim(); 
                                gpbStoreClearance.Enabled = true; break;
                        }
                    }
                }
                // searchActive stays true while the employee combos are filled and is cleared once
                // they are done. The catch below also clears it if a query fails partway.
                searchActive = false; mainPgbar.Value = 175;

                cmdR.CommandText = "select_locationMaster_all";
                cmdR.Parameters.Clear(); r = cmdR.ExecuteReader();
                while (r.Read()) {
                    cmbLocation.Items.Add(r["location"].ToString());
                }
                r.Close(); cmbLocation.Items.Add("-Select One-");
                cmbLocation.Text = "-Select One-";

                lblHover.Visible = true; oldEntryNo = txtEntryNo.Text.Trim();
            }
            catch (Exception) { searchActive = false; }

            // Sets g1 to 51 rows of 27 columns. The loops fill rows 0 to 49 only. In each of those
            // rows, cells before column igh get "" and cells from igh onward get the string "0".
            // The next line then sets columns igh to xth to the number 0.
            g1.RowCount = 51; g1.ColumnCount = 27;
            for (int x = 0; x < g1.RowCount - 1; x++) {
                gdr = g1.Rows[x];
                for (int y = 0; y < g1.ColumnCount; y++) {
                    gdr.Cells[y].Value = "";
                }
                for (int y = igh; y < g1.ColumnCount; y++) {
                    gdr.Cells[y].Value = "0";
                }
            }
            for (int x = 0; x < g1.RowCount - 1; x++) { gdr = g1.Rows[x]; for (int y = igh; y <= xth; y++) { gdr.Cells[y].Value = 0; } }

            g1.Columns[sk].HeaderText = "Stock";
            for (int i2 = 0; i2 < g1.ColumnCount; i2++) { g1.Columns[i2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
            g1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The showCCcodeInInventoryPages setting shows either the txtCc pair and hides column
            // 7, or shows the txtDu pair and hides column 8.
            if (showCCcodeInInventoryPages) {
                lblCc.Visible = true; txtCc.Visible = true; g1.Columns[7].Visible = false;
            }
            else {
                lblDu.Visible = true; txtDu.Visible = true; g1.Columns[8].Visible = false;
            }

            g1.DefaultCellStyle.BackColor = Color.Ivory;
            g1.GridColor = System.Drawing.Color.Bisque; g1.DefaultCellStyle.ForeColor = Color.Black;

            // The work-order list opens directly below txtEntryNo and stays hidden until it is
            // needed.
            lvwWorkOrder.Columns.Add("Work Order #", 100, HorizontalAlignment.Left);
            lvwWorkOrder.Columns.Add("Date & Time", 120, HorizontalAlignment.Left);
            lvwWorkOrder.Columns.Add("Days", 50, HorizontalAlignment.Center);
            lvwWorkOrder.Columns.Add("Work", 200, HorizontalAlignment.Left);
            lvwWorkOrder.Columns.Add("Status", 300, HorizontalAlignment.Left);
            lvwWorkOrder.ForeColor = Color.Blue; lvwWorkOrder.GridLines = true;
            lvwWorkOrder.Visible = false; lvwWorkOrder.Left = txtEntryNo.Left;
            lvwWorkOrder.Top = txtEntryNo.Top + txtEntryNo.Height; lvwWorkOrder.Height = 200; lvwWorkOrder.Width = 750;
            txtEntryNo.Text = "Press Enter";

            // Columns with width 0 are hidden but still hold values. lvwDetails_KeyPress reads
            // them by position (1 cyCode, 2 item id, 3 IgId, 4 name, 7 rate, 8 unit, 10 code), so
            // this order has to match the order of SubItems.Add calls in fillItemDetails. The name
            // and code headers take their text from lblIt and lblCc, which were loaded from
            // settings above.
            lvwDetails.Columns.Add("Prod Code", 80, HorizontalAlignment.Center); lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left); lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Mfg Co", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Rate", 0, HorizontalAlignment.Right);   //  0 = Rate
            lvwDetails.Columns.Add("Unit", 90, HorizontalAlignment.Left); lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblCc.Text, 90, HorizontalAlignment.Center); lvwDetails.Columns.Add("Stock", 90, HorizontalAlignment.Center);
            lvwDetails.ForeColor = Color.Blue; lvwDetails.GridLines = true;
            lvwDetails.Visible = false;

            // Builds each lookup command once with fixed parameter order. fillItemDetails sets
            // values by position: cmdIc uses 0 for the code, 1 for the item id and 5 for the date,
            // while cmdCc and cmdCgc use 0 for the code and 4 for the date. Adding or reordering a
            // parameter here shifts those positions. @pDc is 2 or 3 to match fmtStr.
            cmdIc.CommandText = "itemDetails_on_IgCode_itemId";            
            cmdIc.Parameters.Clear();
            cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
            cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
            cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdIc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            mainPgbar.Value = 185;
            cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
            cmdCc.Parameters.Clear();
            cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
            cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdCc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            cmdTx.CommandText = "get_taxRate_on_igId_tranDate"; cmdTx.Parameters.Clear();
            cmdTx.Parameters.Add("@pIgId", SqlDbType.Int);
            cmdTx.Parameters.Add("@pItemId", SqlDbType.Int);
            cmdTx.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime);

            cmdCgc.CommandText = "itemDetails_on_CatelogCode";            
            cmdCgc.Parameters.Clear();
            cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
            cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
            cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdCgc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            txtEntryNo.CharacterCasing = CharacterCasing.Upper;

            txtEntryNo.CharacterCasing = CharacterCasing.Upper;
            // With the two-digit format, txtTotal starts as "0.00"; with the three-digit format it
            // starts as "0.000".
            txtTotal.Text = string.Format(fmtStr, 0);

            txtCy.CharacterCasing = CharacterCasing.Upper;
            txtIc.CharacterCasing = CharacterCasing.Upper;
            alignControls();            
            g1.Columns[9].Width = txtIt.Width;
            // Cells change only through code, and sorting is programmatic, so clicking a header
            // does not reorder the rows.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g1.Columns) { dc.SortMode = DataGridViewColumnSortMode.Programmatic; }

            // Handlers are attached here in code. txtDu and txtRt share txtQy's key filter, and
            // five boxes share txtIc_KeyUp.
            g1.CellClick += new DataGridViewCellEventHandler(g1_CellClick);
            txtQy.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtDu.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtRt.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtSl.KeyPress += new KeyPressEventHandler(txtSl_KeyPress);
            txtCy.KeyPress += new KeyPressEventHandler(txtCy_KeyPress);
            txtIc.KeyPress += new KeyPressEventHandler(txtIc_KeyPress);
            txtCy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtIc.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtQy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtRt.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtDu.KeyUp += new KeyEventHandler(txtIc_KeyUp);

            if (stc) {
                lblLocation.Visible = false; cmbLocation.Visible = false;
            }
            // Creates one LinkLabel for each of the 50 filled rows and stacks them at i * txh
            // inside g1. The Tag of each holds its row index as a string, for linkLabel1_Click.
            // The search1.JPG image must exist under Images in the startup folder, because
            // Image.FromFile throws otherwise and nothing here catches it.
            lnk = new LinkLabel[g1.RowCount - 1];
            for (int i = 0; i < g1.RowCount - 1; i++) {
                lnk[i] = new LinkLabel();
                lnk[i].Size = new Size(bih, bih); lnk[i].Left = 5; lnk[i].Top = i * txh;
                lnk[i].Tag = i.ToString();
                lnk[i].Image = Image.FromFile(Application.StartupPath + @"\Images\search1.JPG");
                g1.Controls.Add(lnk[i]);
                lnk[i].Click += new EventHandler(linkLabel1_Click);
            }
            // Every date picker shows dd-MM-yyyy and starts at CModule.systemDate.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();           
            dtpDate2.Format = DateTimePickerFormat.Custom;
            dtpDate2.CustomFormat = "dd-MM-yyyy";
            dtpDate2.Text = CModule.systemDate.ToLongDateString();
            dtpDate3.Format = DateTimePickerFormat.Custom;
            dtpDate3.CustomFormat = "dd-MM-yyyy";
            dtpDate3.Text = CModule.systemDate.ToLongDateString();  
            dtpDate4.Format = DateTimePickerFormat.Custom;
            dtpDate4.CustomFormat = "dd-MM-yyyy";
            dtpDate4.Text = CModule.systemDate.ToLongDateString();  
            dtpDate5.Format = DateTimePickerFormat.Custom;
            dtpDate5.CustomFormat = "dd-MM-yyyy";
            dtpDate5.Text = CModule.systemDate.ToLongDateString();
            dtpDeliveryDate.Format = DateTimePickerFormat.Custom;
            dtpDeliveryDate.CustomFormat = "dd-MM-yyyy";
            dtpDeliveryDate.Text = CModule.systemDate.ToLongDateString();
            try {
                // Numbers the first row "1" and then calls g1_CellClick directly as if cell (0,0)
                // had been clicked, so the handler used for real clicks also prepares the first
                // row.
                g1.Rows[0].Cells[0].Value = "1"; txtSl.Text = "1";
                txtEntryNo.Focus(); toggleButtons(true);
                g1.CurrentCell = g1.Rows[0].Cells[0];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception) { }
            dtpDate.Left = txtHeading.Left;

            // These positions come from control widths, not from their current Left values, so
            // resizing a control moves the ones placed after it.
            dtpDate.Left = txtEntryNo.Width + 75;
            txtTime.Left = dtpDate.Width + 200;
            lblDate.Left = dtpDate.Left; lblTime.Left = txtTime.Left;
            label7.Left = txtTime.Width + 435;
            cmbReason.Left = dtpDate.Width + 260; cmbReason.Width = 400;

            // An "inner" Tag is split on ';' and must have at least three parts. For example,
            // "inner;PR-7;12" looks up the workOrders entryNo for srcId 12, runs the normal
            // search, and only then sets the request number to "PR-7". If the third part is "0",
            // for example "inner;PR-7;0", the second part goes into txtReqRefNo instead.
            if (this.Tag.ToString().Contains("inner")) {
                string[] vx = this.Tag.ToString().Split(';');
                if (!vx[2].Equals("0")) {
                    int srcId; int.TryParse(vx[2], out srcId);
                    txtEntryNo.Text = DbModule.getSingleFieldT("workOrders", "entryNo", "srcId=" + srcId);
                    btnSearch_Click(sender, e);
                    cmbRequestNo.Text = vx[1];
                }
                else {
                    txtReqRefNo.Text = vx[1];
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Enter with text present runs the lookup and moves focus to the match list.
        /// listViewActive is true during that focus change, so txtIc_Leave skips its row fill. Any
        /// other key is kept only if it is a letter, digit, whitespace or control character.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (e.KeyChar == '\r') {
                    if (!txtIc.Text.Equals("")) {
                        fillItemDetails(txtIc.Text, true);
                        listViewActive = true; lvwDetails.Focus();listViewActive = false;
                    }
                }
                else {
                    if (Char.IsLetter(e.KeyChar) || Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar)) {
                        e.Handled = false;
                    }
                    else {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills lvwDetails with items matching cellData. With the item-code option, the text is
        /// split at its first digit. For "AB12", cc becomes "AB" and itemId becomes "12", and cmdIc
        /// runs. For plain "AB", itemId stays "0" and cmdCc runs. Otherwise the whole text is sent
        /// to cmdCgc as a catalog code. All three searches use dtpDate's date.
        /// </summary>
        private void fillItemDetails(string cellData, bool fromItemCode) {
            string cc = "", itemId = "0";
            try {
                int i; char ch; SqlDataReader r;
                if (optItemCode.Checked) {
                    // cc grows one character per non-digit, so it holds everything before the
                    // first digit. A mixed tail such as "AB1C" passes "1C" as the item id, which
                    // fails conversion to Int32 and ends up in the catch below.
                    for (i = 0; i < cellData.Length; i++) { ch = Convert.ToChar(cellData.Substring(i, 1)); if (Char.IsDigit(ch)) { itemId = cellData.Substring(i); break; } cc = cellData.Substring(0, i + 1); }
                    if (!itemId.Equals("0")) {
                        cmdIc.Parameters[0].Value = cc;
                        cmdIc.Parameters[1].Value = itemId;
                        cmdIc.Parameters[5].Value = dtpDate.Value.ToLongDateString();
                        r = cmdIc.ExecuteReader();
                    }
                    else {
                        // When there is no item-id part, the search lists the group codes that
                        // start with the letter prefix. A code whose digit part is exactly "0"
                        // also takes this path.
                        cmdCc.Parameters[0].Value = cc;
                        cmdCc.Parameters[4].Value = dtpDate.Value.ToLongDateString();
                        r = cmdCc.ExecuteReader();
                    }
                }
                else {
                    cmdCgc.Parameters[0].Value = cellData;
                    cmdCgc.Parameters[4].Value = dtpDate.Value.ToLongDateString();
                    r = cmdCgc.ExecuteReader();
                }
                // i follows the row that was just added, so the SubItems calls attach to that row.
                i = -1;
                lvwDetails.Items.Clear();
                while (r.Read()) {
                    i++;
                    lvwDetails.Items.Add(r["itemCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["cyCode"].ToString());
                    // The hidden item-id column takes the trailing digits of itemCode. "AB12"
                    // gives "12", and a code that does not end in digits gives "".
                    lvwDetails.Items[i].SubItems.Add(System.Text.RegularExpressions.Regex.Match(r["itemCode"].ToString(), @"\d+$").Value);
                    lvwDetails.Items[i].SubItems.Add(r["IgId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["Item"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["ruRatio"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["makerCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["rate"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["pUnit"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["makerId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["partNo"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["stock"].ToString());
                }
                r.Close();
                lvwDetails.Visible = true;
            }
            catch (Exception e) {
                // The Int32 conversion failure is matched by its message text and shown as a
                // code-versus-lblCc mix-up. Any other error shows its message as it is.
                if (e.ToString().Contains("Failed to convert parameter value from a String to a Int32")) {
                    string sw = "Incorrect Item Code/Code Selected, but " + lblCc.Text + " given..";
                    MessageBox.Show(sw, "Code Vs " + lblCc.Text + " Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    MessageBox.Show(e.Message.ToString(), "[Contact Services]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void lvwDetails_MouseClick(object sender, MouseEventArgs e) {
            try {
                // A click reuses the key-press handler with a placeholder character. That handler
                // does not look at the key, so clicking and pressing any key both pick the
                // selected row.
                lvwDetails_KeyPress(sender, new KeyPressEventArgs('z'));
            }
            catch (Exception) { }
        }
        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // If nothing is selected, SelectedItems[0] throws and the catch leaves everything
                // unchanged. Otherwise the hidden item id and IgId go into columns 16 and igh of
                // the current g1 row, and then the trimmed text-box values are copied into the
                // other cells before focus moves to txtQy.
                txtIc.Text = lvwDetails.SelectedItems[0].Text;
                txtCy.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                g1.CurrentRow.Cells[16].Value = lvwDetails.SelectedItems[0].SubItems[2].Text;
                g1.CurrentRow.Cells[igh].Value = lvwDetails.SelectedItems[0].SubItems[3].Text;
                
                txtIt.Text = lvwDetails.SelectedItems[0].SubItems[4].Text; 
                txtRt.Text = lvwDetails.SelectedItems[0].SubItems[7].Text;
                txtUt.Text = lvwDetails.SelectedItems[0].SubItems[8].Text;
                txtCc.Text = lvwDetails.SelectedItems[0].SubItems[10].Text;

                g1.CurrentRow.Cells[2].Value = txtIc.Text.Trim();
                g1.CurrentRow.Cells[ich].Value = txtIc.Text.Trim();
                g1.CurrentRow.Cells[9].Value = txtIt.Text;
                g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                g1.CurrentRow.Cells[4].Value = txtRt.Text;
                g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                g1.CurrentRow.Cells[8].Value = txtCc.Text.Trim();
                txtQy.Focus();
            }
            catch (Exception) { }
        }
        private void txtIc_Leave(object sender, EventArgs e) {
            if (!listViewActive) {
                // Skipped while focus is moving into the match list. oldItemCode is updated every
                // time, so it holds the code that was last in txtIc.
                fillColumnsFindDuplicateAndDeleteEmptyRows(txtIc.Text);
            }
            oldItemCode = txtIc.Text.Trim();
        }
        private void lvwDetails_Leave(object sender, EventArgs e) {
            try {
                // Clears and hides the list before running the row fill with whatever txtIc now
                // holds, which is either the chosen item or the text that was typed.
                lvwDetails.Items.Clear(); lvwDetails.Visible = false;
                fillColumnsFindDuplicateAndDeleteEmptyRows(txtIc.Text);
            }
            catch (Exception) { }
        }
    }
}
