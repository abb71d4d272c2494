/*
 * Sets up the stock transfer form when it loads, in a mode chosen by words in the form's Tag such
 * as transfer, receipt, issue, return, request or consumption. It gets the main window's progress
 * bar and points every SQL command at the shared DbModule connection. It reads registry and
 * location settings in one query and keeps them in fields and control Tags. It fills the party
 * list, then lays out the grid g1, the two look-up lists and the buttons for the mode, and
 * prepares each stored procedure command with its fixed parameters. Each stage has its own catch,
 * so a failure in one stage only skips the rest of that stage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Configuration ;

namespace Welsaren
{

 
    public partial class StockTransfer : Form
    {
        private void StockTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the status strip of the open MainForm and takes its fourth item as the
                // progress bar; if the form or item is absent, the empty catch leaves mainPgbar as
                // it was.
                Form fcp1 = (Form)Application.OpenForms["MainForm"];
                StatusStrip ss1 = (StatusStrip)fcp1.Controls["statusStrip"];
                
                mainPgbar = (ToolStripProgressBar)ss1.Items[3];              
            }

            catch (Exception) { }
            // The bar runs on a 0–200 scale and is moved to 25, 100 and 150 as loading goes on,
            // then hidden when setup completes.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // gc and sql are scratch strings that are reused for several different values below.
            string gc = "", sql = "";
            
            // All commands share DbModule.con, so each data reader must be closed before the next
            // command runs on it.
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBn.Connection = DbModule.con;
            cmdTx.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            cmdT.Connection = DbModule.con;

            // cmdT is left as plain text because it runs the ad hoc SQL built below; the rest call
            // stored procedures.
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBn.CommandType = CommandType.StoredProcedure;
            cmdTx.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandType = CommandType.StoredProcedure;
            // cmdItem gets a 90 second timeout.
            cmdItem.CommandTimeout = 90;
            cmdBhNos.Connection = DbModule.con;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdBhId.Connection = DbModule.con;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure; 

            SqlDataReader dr = null;
            string[] _tt = null;
            // rgfrom is the registry key that holds the default party: "stockTransferTo" when the
            // Tag contains "transfer", and "stockReceiptFrom" otherwise.
            string rgfrom = this.Tag.ToString().Contains("transfer")?"stockTransferTo":"stockReceiptFrom";
            try
            {
                // ctId is the last ':' piece of the Tag; with "msg" it comes from the second ';'
                // segment. For example, "transfer:x;msg:45" gives "msg:45" and then "45". If the
                // split fails, the error is swallowed and ctId keeps its earlier value.
                if (this.Tag.ToString().Contains("msg"))
                {
                     _tt = this.Tag.ToString().Split(';');
                    _tt = _tt[1].Split(':');
                    ctId = _tt[_tt.Length - 1];
                    
                }
                else
                {
                     _tt= this.Tag.ToString().Split(':');
                    ctId = _tt[_tt.Length - 1];
                }
            }
            catch (Exception) { }

            // getPageType returns a ';'-separated string; its first segment is kept in
            // txtEntryNo.Tag as the locations key that holds this page's entry number.
            gc = getPageType();
            _tt = gc.Split(';');
            txtEntryNo.Tag = _tt[0];

            string tempEntryNo = "";
            try
            {
                // Only "1" turns askB4SavingIm on. A missing key throws here, and since this is
                // the same try, the registry read and the party list are then skipped.
                gc = ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = gc.Equals("1") ? true : false;

                // SELECT * on registryTable must give key and value as its first two columns to
                // match the UNION and the dr[0] and dr[1] reads. The location half adds this
                // page's entry number key for the logged-in location.
                sql = "select * from registryTable where fentry in('paisaHas2DigitsOnly','paisaHas2DigitsOnly','searchProductListOnCc','searchProductListOnCc','productName','mRequestPdflinesprodList2delivery','mRequstPdflinesFdelivery2RevDate','IssueApprovedMaterialsOnly','saleOnNoStock','autoCalculatePurchasesTax','showCCcodeInInventoryPages','catalogCodeName','batchNo2Product','materialIssueOnRequestOnly','materialReceivedByEmployee','catalogCodeName','expiryAlertDays', 'duplicateAllowedInStockTransfer','showBatchExpiredB4Month','showBatchWithStock','taxesFirm','medicalStore','purInvSingleOut','showBatchOnly','collectTax','showTaxSeperately','astRate','exchangePartNo2Code',"
                    + "@pRgFrom) UNION SELECT fentry,entryValue FROM locations WHERE fentry in(@pEntryKey"
                    + ") AND locationId=@pLoginLocationId order by fentry";

                // The three parameters stay on cmdT after this query, because the transfer party
                // query below reuses @pLoginLocationId.
                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pRgFrom", rgfrom);
                cmdT.Parameters.AddWithValue("@pEntryKey", txtEntryNo.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pLoginLocationId", DbModule.loginLocationId);
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                // Each row's key is matched against the known names, and keys that match none are
                // ignored. Flags are true only for the exact value "1".
                while (dr.Read())
                    
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // Two decimal places when the value is "1" and three otherwise. Later,
                        // each @pDc parameter is derived from this string: 2 for "{0:0.00}",
                        // otherwise 3.
                        fmtStr = (dr[1].ToString() == "1") ? "{0:0.00}" : "{0:0.000}";
                    }

                    else if (dr[0].ToString().Equals("searchProductListOnCc"))
                        searchProductListOnCc = (dr[1].ToString() == "1") ? true : false;
 
                    else if (dr[0].ToString().Equals("saleOnNoStock"))
                        saleOnNoStock = (dr[1].ToString() == "1") ? true : false;
                    
                    else if (dr[0].ToString().Equals("purInvSingleOut"))
                        purInvSingleOut = (dr[1].ToString() == "1") ? true : false;

                  
                    else if (dr[0].ToString().Equals("productName"))
                        lblIt.Text = dr[1].ToString();

                    else if (dr[0].ToString().Equals("batchNo2Product"))
                         _ = (dr[1].ToString() == "1") ? true : false;
                      
                    else if (dr[0].ToString().Equals("materialReceivedByEmployee"))
                     materialReceivedByEmployee = (dr[1].ToString() == "1") ? true : false;
                    


                    else if (dr[0].ToString().Equals("expiryAlertDays"))
                        expiryAlertDays = int.Parse(dr[1].ToString());

                    else if (dr[0].ToString().Equals("duplicateAllowedInStockTransfer"))
                        duplicateAllowed = (dr[1].ToString() == "1") ? true : false;
                        
                    
                    else if (dr[0].ToString().Equals("showBatchExpiredB4Month"))
                        chkExpired.Tag = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals("showBatchWithStock"))
                        txtBh.Tag = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals("taxesFirm"))
                         _ = (dr[1].ToString() == "1") ? true : false;
                        
                     
                    else if (dr[0].ToString().Equals("medicalStore"))
                        medicalStore = (dr[1].ToString() == "1") ? true : false;
                        
                    
                    else if (dr[0].ToString().Equals("collectTax"))
                        collectTax = (dr[1].ToString() == "1") ? true : false;
                        
                    
                    else if (dr[0].ToString().Equals("showTaxSeperately"))
                        showTaxSeperately = (dr[1].ToString() == "1") ? true : false;
                        
                    
                    else if (dr[0].ToString().Equals("astRate"))
                        astRate = float.Parse(dr[1].ToString());

                    else if (dr[0].ToString().Equals("exchangePartNo2Code"))
                        lblCc.Tag = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals("catalogCodeName"))
                        lblCc.Text = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals(txtEntryNo.Tag.ToString()))
                        tempEntryNo = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals(rgfrom))
                        lblParty.Tag = dr[1].ToString();
                        
                
                    else if (dr[0].ToString().Equals("showBatchOnly"))
                        lblBh.Tag = dr[1].ToString();
                        
                    
                    else if (dr[0].ToString().Equals("autoCalculatePurchasesTax"))
                        chkAutoCalculateTax.Tag = dr[1].ToString();
                        
                // The reader must be closed before cmdT runs again on the shared connection.
                dr.Close();

                // The part number option is labelled with the configured catalog code name.
                optPartNo.Text = lblCc.Text;

                gc = this.Tag.ToString();

                // The tax box starts ticked only when the autoCalculatePurchasesTax value was "1".
                chkAutoCalculateTax.Checked = chkAutoCalculateTax.Tag.ToString().Equals("1") ? true : false;
                // Party choices load only for these modes; a Tag that contains "repack" skips
                // this.
                if (!this.Tag.ToString().Contains("repack") && (gc.Contains("transfer") || gc.Contains("receipt") || gc.Contains("issue") || gc.Contains("return") || gc.Contains("request")))
                {
                    // Transfer and receipt list the other locations plus each distinct toname
                    // already in transfermaster. UNION drops names that appear in both, and every
                    // row is tagged 'lc'.
                    if (gc.Contains("transfer") || gc.Contains("receipt"))
                        sql ="select 'lc' 'ftype',location 'fentry' from locationMaster where locationId<>@pLoginLocationId"
                            + " union select distinct 'lc' 'ftype',toname 'fentry' from transfermaster";
                    else if (gc.Contains("issue") || gc.Contains("return") || gc.Contains("request"))
                    {
                        // Issue, return and request list the open work orders, those with a
                        // statusId below 100. They go after a "-Select One-" placeholder, tagged
                        // 'wo'.
                        sql = "select 'wo' 'ftype',entryNo 'fentry' from workorders where statusId<100";
                        cmbParty.Items.Add("-Select One-");
                    }
                    // This block runs only when the Tag holds one of the mode words, so sql
                    // holds a party query here.
                    cmdT.CommandText = sql;
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 150;
                    while (dr.Read())
                    {
                        // Rows with a null name are skipped. Both tags are added to cmbParty the
                        // same way; ftype only shows which query produced the row.
                        if (dr[1] != DBNull.Value)
                        {
                            if (dr["ftype"].ToString().Equals("lc"))
                            {
                                cmbParty.Items.Add(dr[1].ToString());
                            
                            }
                            else if (dr["ftype"].ToString().Equals("wo"))
                            {
                                cmbParty.Items.Add(dr[1].ToString());
                            
                            }
                        }
                    }
                    dr.Close();
                }
                // The parameters are cleared only now, after the party query that needed
                // @pLoginLocationId.
                cmdT.Parameters.Clear();
                // Selects the first item when it is the only one, or for issue, return and
                // request, where a loaded list starts with the placeholder.
                if (cmbParty.Items.Count == 1 || gc.Contains("issue") || gc.Contains("return") || gc.Contains("request")) cmbParty.SelectedIndex = 0;
                
                // For transfer and receipt, the default party from the rgfrom registry row is put
                // in the combo text.
                if (gc.Contains("transfer") || gc.Contains("receipt"))
                    cmbParty.Text = lblParty.Tag.ToString();
                    // This line is not governed by the if above, so it runs in every mode. It
                    // passes the location's stored entry value to DbModule.getEntryNo.
                    txtEntryNo.Text = DbModule.getEntryNo(tempEntryNo);
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
            mainPgbar.Value = 100;
            // The list Tags hold help text; the batch help shows expiryAlertDays as read from the
            // registry, or the field's earlier value if that row was absent.
            lvwBatchNos.Tag = "Help?  Red indicates Batch Expiring in " + expiryAlertDays + " Days";
            lvwDetails.Tag = "Help?  Red indicates Stock reached Reorder Level of the Product";

            try
            {
                // When deleteOldPdf is "Y", it deletes MaterialIssue.pdf and "<first ':' piece of
                // Tag>.pdf" from the printingMedia folder. The path is joined by plain
                // concatenation, so the setting must end with a separator.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string pdPath = ConfigurationManager.AppSettings["printingMedia"];
                    System.IO.File.Delete(pdPath + "MaterialIssue.pdf");
                  
                    string[] tempArr = this.Tag.ToString().Split(':');
                    System.IO.File.Delete(pdPath + tempArr[0] + ".pdf");
                }
            }
            catch (Exception) { }

            try
            {


                // The grid has 151 rows, and xth is used as its highest column index.
                g1.RowCount = 151;
                g1.ColumnCount = xth + 1;

                DataGridViewRow g1Row = null;
                g1R = 0;
                // Starts on column ic when exchangePartNo2Code is "0", otherwise on cc.
                g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];

                // Rows 0 to 149 are filled, so the last row is left unfilled. In each row, columns
                // below igh get "", and columns from igh onward are overwritten with "0".
                for (int i0 = 0; i0 < g1.RowCount - 1; i0++)
                {
                    g1Row = g1.Rows[i0];
                    for (int i = 0; i < g1.ColumnCount; i++)
                        g1Row.Cells[i].Value = "";
                    for (int i = igh; i < g1.ColumnCount; i++)
                        g1Row.Cells[i].Value = "0";
                }

                // Calls the click handler directly, as if column sl of row 0 had been clicked,
                // then numbers that first row 1.
                g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
                txtSl.Text = "1";
                g1.Rows[0].Cells[sl].Value = "1";
                lblHover.Visible = true;

                // Centers every column first, then left-aligns column it and right-aligns column
                // am.
                g1.Columns[skh].HeaderText = "Stock";
                for (int j = 0; j < g1.ColumnCount; j++) g1.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


                g1.DefaultCellStyle.BackColor = Color.Ivory;
                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;

                // Part number controls are shown only when showPartNo is set.
                if (showPartNo)
                {
                    lblCc.Visible = true;
                    txtCc.Visible = true;
                }

                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;

                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F,FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Cells can be edited only when code starts the edit, not by the user typing into
                // them.
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;

                // These settings are "1" to show a column. A missing key is null, so Equals throws
                // and the rest of this try, including the command setup, is skipped.
                string showStock = ConfigurationManager.AppSettings["showStockInOp"];
                string showMrp = ConfigurationManager.AppSettings["showMrpInOp"];
                string  showPurChaseRate = ConfigurationManager.AppSettings["showPurRateInOp"];
                string showLandingCost = ConfigurationManager.AppSettings["showLCostInOp"];
                string showTaxRate = ConfigurationManager.AppSettings["showTaxRateInOp"];
                string shwBhMust = ConfigurationManager.AppSettings["showBhMustInOp"];
                string showMfg = ConfigurationManager.AppSettings["showMfgInOp"];
                string showCatalogueCodeInOp = ConfigurationManager.AppSettings["showCatalogueCodeInOp"];
                string showRackNoInOp = ConfigurationManager.AppSettings["showRackNoInOp"];
                
                // Hidden columns get width 0 instead of being left out, so every column keeps the
                // same index whatever the settings. The order of adds fixes those indexes.
                lvwDetails.Columns.Add("Code", 80, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("ProdId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblIt.Text + "[Esc to Close]", 180, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Mfg Co", showMfg.Equals("1") ? 70 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblCc.Text, showCatalogueCodeInOp.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", showStock.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", shwBhMust.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", showRackNoInOp.Equals("1") ? 90 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("M R P", showMrp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("P/Rate", showPurChaseRate.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", showLandingCost.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", showTaxRate.Equals("1") ? 60 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("R/Level", 0, HorizontalAlignment.Center);
                
                // Each command is prepared once here. Parameters added with only a type are given
                // values later, per call, by other methods.
                cmdIc.CommandText = "itemDetails_on_igCode_itemId";
                cmdIc.Parameters.Clear();
                cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value= fmtStr == "{0:0.00}" ? 2 : 3 ;
                cmdIc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdIc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
                cmdIc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear();
                cmdBhNos.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                // The minimum stock is the showBatchWithStock value, or "0" when that value is
                // empty.
                cmdBhNos.Parameters.Add("@pMinStock", SqlDbType.Int).Value= txtBh.Tag.ToString().Equals("")? "0": txtBh.Tag.ToString() ;
                cmdBhNos.Parameters.Add("@pRtp", SqlDbType.TinyInt);

               
                // cmdBhId and cmdBn call the same procedure, but only cmdBhId passes @pDc.
                cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBhId.Parameters.Clear();
                cmdBhId.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId ;
                cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdBhId.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;


                // The batchId and Discount columns are hidden with width 0 but keep their index
                // positions.
                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);


                // cmdCc and cmdCgc use @pRtp 5, while cmdIc and cmdItem use 6. cmdItem alone
                // passes "N" for @pInventory2.
                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear();
                cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdCc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 5;
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
                cmdCc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdBn.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBn.Parameters.Clear();
                cmdBn.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBn.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdBn.Parameters.Add("@pBatchNo", SqlDbType.VarChar);

                cmdTx.CommandText = "get_taxRate_on_igId_tranDate";
                cmdTx.Parameters.Clear();
                cmdTx.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdTx.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdTx.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime);

                cmdCgc.CommandText  = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdCgc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 5;
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCgc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
                cmdCgc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdItem.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItem.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdItem.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                // alignControls runs after the grid and lists are built.
                alignControls();

                // The expired and zero-stock boxes are hidden unless the medicalStore registry
                // flag was "1".
                if (!medicalStore)
                {
                    chkExpired.Visible = false;
                    chkZeroStock.Visible = false;
                }
                // chkExpired.Tag holds the months from showBatchExpiredB4Month, and txtBh.Tag
                // holds the minimum stock. The tooltip for chkExpired is set again further down.
                toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " + chkExpired.Tag.ToString() + " Months also Listed..[See Rates in Batch");
                toolTip3.SetToolTip(chkZeroStock, "if Ticked, Items with Stock MORE THAN " + txtBh.Tag.ToString() + " Listed..[See Rates in Batch");
                // Column rt is made as wide as txtRt.
                g1.Columns[rt].Width = txtRt.Width;

                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                // Clicking a column header will not sort the grid; sorting happens only when code
                // asks for it.
                foreach (DataGridViewColumn c in g1.Columns) c.SortMode = DataGridViewColumnSortMode.Programmatic;
                

                // These checks are case-insensitive, and this branch is tried first. So a Tag that
                // also holds "consumption" or "issue" takes it, and the two branches below do not
                // run.
                if (this.Tag.ToString().ToLower().Contains("receipt") || this.Tag.ToString().ToLower().Contains("return") || this.Tag.ToString().ToLower().Contains("request"))
                {
                    btnSearchTransfer.Visible = (false);
                    tabBottom.Controls.Remove(btnSearchTransfer);
                    btnAddTransfer.Visible = (false);
                    tabBottom.Controls.Remove(btnAddTransfer);
                    btnEditTransfer.Visible = (false);
                    tabBottom.Controls.Remove(btnEditTransfer);
                    btnRemoveTransfer.Visible = (false);
                    tabBottom.Controls.Remove(btnRemoveTransfer);

                    // Swaps the four transfer buttons for the receipt buttons, placed at
                    // column,row cells (2,1), (0,2), (1,2) and (2,2) of tabBottom.
                    tabBottom.Controls.Add(btnSearchReceipt, 2, 1);
                    btnSearchReceipt.Dock = DockStyle.Fill;
                    tabBottom.Controls.Add(btnAddReceipt, 0, 2);
                    btnAddReceipt.Dock = DockStyle.Fill;
                    tabBottom.Controls.Add(btnEditReceipt, 1, 2);
                    btnEditReceipt.Dock = DockStyle.Fill;
                    tabBottom.Controls.Add(btnRemoveReceipt, 2, 2);
                    btnRemoveReceipt.Dock = DockStyle.Fill;

                    // Return mode allows only listed parties; receipt and request also accept
                    // typed text.
                    cmbParty.DropDownStyle = this.Tag.ToString().ToLower().Contains("return") ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                    
                }
                else if (this.Tag.ToString().Contains("consumption"))
                {
                    // Replaces the entry number set earlier with a year-based consumption number.
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
                    txtHeading.Text = "RAW MATERIALS TO PRODUCTION UNIT";
                    // This comes after @pMinStock was set from txtBh.Tag, so it does not change
                    // that parameter.
                    txtBh.Tag = "0";
                }
                else if (this.Tag.ToString().Contains("issue"))
                {
                    // Widens the third and fourth top columns for the work order label and list;
                    // only the listed orders can be chosen.
                    tabTop.ColumnStyles[2].SizeType = SizeType.Percent;
                    tabTop.ColumnStyles[2].Width = 15;
                    tabTop.ColumnStyles[3].SizeType = SizeType.Percent;
                    tabTop.ColumnStyles[3].Width = 34;
                    lblParty.Text = "Work Order No";
                    cmbParty.DropDownStyle = ComboBoxStyle.DropDownList;
                }


            
                // g2 has one row and a fixed 30 pixel header.
                g2.RowCount = 1;
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 30;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                // This replaces the chkExpired tooltip text set earlier, because it uses the same
                // ToolTip and control.
                toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " + chkExpired.Tag.ToString() + " Months period also Listed..");
                // The search option buttons are lined up with the expired box, just below the top
                // of g2.
                chkExpired.Top = g2.Top + 2;
                optCode.Top = chkExpired.Top;
                optPartNo.Top = chkExpired.Top;
                optNameS.Top = chkExpired.Top;
                      
                try
                {
                    // Sets serial 1 again, focuses the entry number and reselects the first serial
                    // cell. Errors here do not stop the rest of the load.
                    g1.Rows[0].Cells[sl].Value = "1";
                    txtSl.Text = "1";
                    txtEntryNo.Focus();
                    g1.CurrentCell = g1.Rows[0].Cells[sl]; 
                    g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
                }
                catch (Exception) { }
                
                // The date shows as day-month-year and starts at CModule.systemDate.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                


                try
                {
                    // The image file depends on DbModule.rensalin. If loading fails, the catch
                    // skips everything else in this block: the tab removal, the search option, the
                    // option positions and the rate types.
                    BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                    tabMain.BackgroundImage = this.BackgroundImage;


                    tabControl1.TabPages.Remove(tabPage2);
                    // productListOnCNBM chooses the default search: "C" code, "N" optNameS, "D"
                    // optNameM, and anything else part number.
                    gc = ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
                    if (gc.Equals("C"))
                        optCode.Checked = true;
                    else if (gc.Equals("N"))
                            optNameS.Checked =true;
                        else if (gc.Equals("D"))
                            optNameM.Checked= true;
                       

                    else
                        optPartNo.Checked = true;

                    // The option buttons are placed from config values, with optNameM set 30
                    // pixels to the right of optNameS.
                    optCode.Left  = int.Parse(ConfigurationManager.AppSettings["codeLeftStockTransfer"].ToString());
                    optPartNo.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftStockTransfer"].ToString());
                    optNameS.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftStockTransfer"].ToString());
                    optNameM.Left =optNameS.Left+optNameS.Width+30;

                    
                    // Rate types are "1" to "6" plus "H", and "6" is the default.
                    for(int i=1;i<=6;i++)cmbRateType.Items.Add(i.ToString());
                    cmbRateType.Items.Add("H");
                    cmbRateType.Text = "6";




                }


                catch (Exception) { }
                // Both look-up lists start hidden; lvwBatchNos sits over g1, aligned with txtBh.
                lvwDetails.Height = g1.Height - 50;
                lvwDetails.ForeColor = Color.Blue;
                lvwDetails.GridLines = true;
                lvwDetails.Visible = false;

                lvwBatchNos.Left = txtBh.Left;
                lvwBatchNos.Top = g1.Top;
                lvwBatchNos.ForeColor = Color.Blue;
                lvwBatchNos.GridLines = true;
                lvwBatchNos.Visible = false;

                // formLoaded becomes true only when this whole try has finished without an
                // exception.
                mainPgbar.Visible = false;
                formLoaded = true;



            }
            catch (Exception)
            { }
        }
    }
}
