/*
 * Runs database maintenance actions for a hidden sales-options form, each started by a button or
 * link click and sent through the shared command cmdT on the connection DbModule.con. One handler
 * switches the data to batch-only mode, touching menu rows, group batch flags, batch stock and
 * opening stock, line-level batch ids and registry entries, and can also recompute discount
 * percentages. Others add or remove a block of menu rows with a permission, rename 'NA' batches
 * into MRP-named batches, or bulk-delete transaction tables, either all of them or those up to a
 * picked cut-off date. Every handler that runs SQL first asks for Yes/No confirmation, and the two
 * batch handlers wrap their SQL in a transaction set on cmdT. mainPgbar gives coarse progress
 * feedback.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class SalesOptionsHidden : Form
    {
        /// <summary>
        /// Builds one SQL batch from the checkbox states, runs it in a single ExecuteNonQuery
        /// inside a transaction, and commits it, so the parts either all apply or are all rolled
        /// back when the catch runs.
        /// </summary>
        private void btnBatchOnly_Click(object sender, EventArgs e)
        {
            string strSql = "", strErrMsg = "";
            SqlTransaction trn = null;
            // Maximum is 200, so the values set later (25, 75, 195) show roughly an eighth, three
            // eighths and nearly all of the bar.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                strErrMsg = "This will SET Batch Must for all Categories [except Vegetable & Fish], and New Menu Item [Batch Master].  Continue?";
                // Answering No hides the bar and leaves before any transaction is opened, so
                // nothing needs rolling back.
                if (MessageBox.Show(strErrMsg, "[Batch Only Enabled!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { mainPgbar.Visible = false; return; }

                trn = DbModule.con.BeginTransaction();
                cmdT.Transaction = trn;

                // Stores the checkbox state as "1" or "0" so it can be written to the
                // showBatchOnly registry entry at the end of the batch.
                chkShowBatchOnly.Tag = chkShowBatchOnly.Checked ? "1" : "0";

                // tabMain.Tag holds "0" or "1". The enabling SQL is built only for "0" with the
                // box ticked, and the disabling SQL only for "1" with it unticked. In the other
                // two combinations only the discount and closing statements below are sent.
                if (tabMain.Tag.ToString().Equals("0") && chkShowBatchOnly.Checked)
                { 
                    // The part inside begin...end runs only when no menubar row has display order
                    // 11140, so a repeat run adds no second copy of the menu rows or constraint.
                    // The statements after end run every time this branch is taken: batch opening
                    // stock is cleared and rebuilt from itemsopstock per batch, location-1 batches
                    // are renamed 'MRP' plus the mrp (or mwp when mrp is not positive), and sub
                    // lines with batchId 0 get the matching product's batch.
                    strSql = "if (select count(*) from menubar where displayOrder=11140)=0 begin " +
                        " insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)" +
                        " select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from menubarParent where displayorder in(11140,11143,11145,11147,12710);" +
                        " update MENUBAR set mainmenu='Batch Master',displayorder=11149 where displayorder=12710;" +
                        "update itemsgroup set bhmust='Y' where itemgroup not in('VEGETABLE','FISH');" +
                        " update registrytable set entryvalue='1' where fentry='showBatchWithStoc';" +
                        "if object_id('no_duplicate_key_bk') is not null alter table itemsBatchStock drop constraint no_duplicate_key_bk;" +
                        " if object_id('no_duplicate_batch_in_item') is null alter table itemsBatchStock add constraint no_duplicate_batch_in_item primary key(prodId,locationId,batchNo);" +
                        " end " +
                        " delete from  itemsbatchOpstock;" +
                        " insert into itemsbatchOpstock" +
                        " select os.finyear,ib.batchId,os.opstocka from itemsBatchstock ib join itemsopstock os on ib.prodId=os.prodId;" +
                        " update ib set ib.batchNo='MRP'+convert(varchar,case when sb.mrp>0 then sb.mrp else mwp end),ib.expirydate='2025-03-31' " +
                        " from itemsBatchStock ib join itemsSub sb on ib.prodId=sb.prodId where ib.locationid=1 and ib.prodId not in" +
                        " (select prodId from itemsMaster where igId not in(select igId from itemsgroup where itemgroup not in('VEGETABLE','FISH')));" +
                        "update sb set sb.batchId=ib.batchId from salesSub sb join itemsBatchStock ib on sb.prodId=ib.prodId where sb.batchId=0;" +
                        " update sb set sb.batchId=ib.batchId from purchaseSub sb join itemsBatchStock ib on sb.prodId=ib.prodId where sb.batchId=0;" +
                        " update sb set sb.batchId=ib.batchId from transferSub sb join itemsBatchStock ib on sb.prodId=ib.prodId where sb.batchId=0;" +
                        " update sb set sb.batchId=ib.batchId from receiptSub sb join itemsBatchStock ib on sb.prodId=ib.prodId where sb.batchId=0; " +
                        " update registrytable set entryvalue='Batch/Lot' where fentry='batchCaption';" +
                        " update registrytable set entryvalue='1' where fentry='showBatchOnly';";
                }
                else if (tabMain.Tag.ToString().Equals("1") && !chkShowBatchOnly.Checked)
                {
                    // Removes the five menu display orders used by batch mode, including 11149,
                    // the order the enabling SQL gives its renamed entry, and clears the
                    // batch-must flag on every group.
                    strSql = "delete from menubar where displayorder in(11140,11143,11145,11147,11149);" +
                        "update itemsgroup set bhmust='N';";
                }

                if (chkSetLessFromMRP.Checked)
                {
                    // Discount is the percentage of MRP taken off by the sale rate. For example,
                    // mrp 200 and sp1 150 give (50*100)/200 = 25. Rows with mrp of zero or less
                    // keep their old discount, which also avoids dividing by zero.
                    strSql += "update itemsSub set discountM=case when mrp>0 then((mrp-sp1)*100)/mrp else discountM end," +
                        "discountM3=case when mrp>0 then((mrp-sp3)*100)/mrp else discountM3 end;" +
                        "update registrytable set entryvalue='1' where fentry='setLessFromMRP';";
                    // Set before ExecuteNonQuery runs, so the bar moves when the batch is built,
                    // not when the SQL finishes.
                    mainPgbar.Value = 75;
                }

                if (chkSetLessFromMWP.Checked)
                {
                    // Same calculation as the MRP case, but against mwp on itemsMaster rather than
                    // mrp on itemsSub.
                    strSql += "update itemsMaster set discountM=case when mwp>0 then((mwp-sp1)*100)/mwp else discountM end," +
                        "discountM3=case when mwp>0 then((mwp-sp3)*100)/mwp else discountM3 end;" +
                        "update registrytable set entryvalue='1' where fentry='setLessFromMWP';";
                }

                // Either discount option also turns on the updateSaleRateFromPurPage registry
                // entry.
                if (chkSetLessFromMRP.Checked || chkSetLessFromMWP.Checked)
                {
                    strSql += "update registrytable set entryvalue='1' where fentry='updateSaleRateFromPurPage';";
                }

                // Always appended, so showBatchOnly ends as the checkbox state even when neither
                // branch above ran. The second statement removes batch stock rows whose product no
                // longer exists in itemsMaster.
                strSql += "update registrytable set entryvalue='" + chkShowBatchOnly.Tag.ToString()+ "' where fentry='showBatchOnly';"+
                    "delete from itemsBatchstock where prodId not in(select  prodId from itemsMaster);";

                cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                // Commit comes only after the whole batch succeeds. Any exception from the batch
                // reaches the catch, which rolls back.
                trn.Commit();
                mainPgbar.Value = 195;
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            { trn.Rollback(); MessageBox.Show(ex.Message.ToString()); }
            // Runs on success and after the catch, so the bar is hidden in both cases.
            mainPgbar.Visible=false; 
        }

        /// <summary>
        /// Asks twice before doing anything. The SQL always deletes the 12800-12899 menu block and
        /// permission 167, then re-copies them from the Parent tables only when the box is ticked.
        /// So ticked means remove and re-add, and unticked means remove only. No transaction is
        /// used here.
        /// </summary>
        private void btnFinAccounting_Click(object sender, EventArgs e)
        {
            string strSql="",strErrMsg;
            strErrMsg = (chkFinAccounting.Checked ? "Activate Fin Accounting" : "Remove Fin Accounting Menu");
            if (MessageBox.Show(strErrMsg + "?", "[Fin Accounting!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show(strErrMsg + ", Are you sure?", "[Fin Accounting!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        strSql = "delete from menubar where displayorder between 12800 and 12899;delete from permissionss where permissionId=167;";

                        if (chkFinAccounting.Checked)
                        {
                            strSql += "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from menubarParent where displayorder between 12800 and 12899;insert into  permissionss select * from permissionssPARENT where permissionId=167;";
                        } 

                        // The new menu takes effect only after logging out and back in, as the
                        // message says.
                        cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                        MessageBox.Show("OK..[Logout & Login Application]");
                    }
                    catch (Exception) { }
                }
            }
        }

        private void chkShowBatchOnly_Click(object sender, EventArgs e)
        {
            // Keeps the convert link usable only while batch-only is ticked.
            lnkConvertBatch.Enabled =  (chkShowBatchOnly.Checked ? true : false);
        }

        /// <summary>
        /// Converts each item's 'NA' batch into an MRP-named batch and marks every group
        /// batch-must. It asks twice, because the prompt says the change cannot be reversed.
        /// </summary>
        private void lnkConvertBatch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strSql, yy;
            int yearI = CModule.beginFinYear.Year;
            // Financial-year code made of the last two digits of the start year and of the next
            // year. Tails 23 and 24 give "2324". The code is put into the SQL without quotes, so
            // finyear is compared as a number.
            yy = yearI.ToString().Substring(2, 2) + CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);
            strSql = "";
            string strCapt = "Batch Only: Enable, User to Select Items from Batch for Sales/Purchases\n[If this Link Clicked, NA batch is Changed to [MRP0.00], all Category becomes BatchMust Ticked, otherwise user can Select BatchMust]";
            if (MessageBox.Show(strCapt + "\nAre you sure? [Reversion not Possible]", "[Full Batch based Sales/Purchases!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show(strCapt + "\nAre you Absolutely sure? [Once Changed, Reversion not Possible]", "[Full Batch based Sales/Purchases!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlTransaction trn = null;
                    try
                    {
                        trn = DbModule.con.BeginTransaction();
                        cmdT.Transaction = trn;
                        // Steps 1 to 4 match rows on igId and itemId. Step 1 gives matching sales
                        // lines the NA batch id, and step 2 copies item stock into the NA batch
                        // row.
                        strSql = "update sb set sb.batchId=ibk.batchId from itemsbatchstock ibk join salesSub sb on ibk.igId=sb.igId and ibk.itemId=sb.itemId where ibk.batchNo='NA';" +//1
                            "update ibk set ibk.stocka=sb.stocka from itemsbatchstock ibk join itemsStock sb on ibk.igId=sb.igId and ibk.itemId=sb.itemId where ibk.batchNo='NA';" +//2
                            "insert into itemsbatchOpstock" +
                            " select " + yy + ",batchId,0 from itemsbatchstock where batchId not in (select batchId from itemsbatchOpstock where finyear=" + yy + ");" +//3
                            "update obk set obk.opStocka=sb.opStocka from itemsBatchStock ibk join itemsOpStock sb on ibk.igId=sb.igId and ibk.itemId=sb.itemId " +
                            " join itemsbatchOpstock obk on ibk.batchId=obk.batchId where ibk.batchNo='NA' and obk.finyear=" + yy + ";" +//4
                            "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)" +
                            " select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from menubarParent where displayorder in(11140,11143,11145,11147,12710);";
                        // The whole first batch runs before the renaming command below.
                        cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                         
                        // Must run after the first command. Steps 1, 2 and 4 find rows by
                        // batchNo='NA', and this renames them, so swapping the order would make
                        // them match nothing. CAST to DECIMAL(12,2) gives an mrp of 45 the batchNo
                        // 'MRP45.00'. Both commands share one transaction, so a failure here
                        // also undoes the first command's changes.
                        strSql = "update ibk set ibk.batchNo='MRP'+convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))),ibk.pr=im.pr "+
                        "from itemsbatchstock ibk join itemsmaster im on ibk.igId=im.igId and ibk.itemId=im.itemId join itemsSub ib on ibk.igId=ib.igId and ibk.itemId=ib.itemId where ibk.batchNo='NA';" +
                        "update itemsGroup set bhMust='Y';";
                        cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();

                        // Commits both commands together.
                        trn.Commit();
                        MessageBox.Show("OK..[Now Add 4 Batch Management Pages]", "[Batch for All Category]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) { if (trn != null) trn.Rollback(); MessageBox.Show(ex.Message.ToString()); }
                }
                 
            }
        }

        /// <summary>
        /// Deletes every transaction table outright while keeping product rows. Each statement runs
        /// and commits on its own with no transaction, so if one fails, the tables emptied before
        /// it stay empty and the error is shown.
        /// </summary>
        private void btnTranRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 5;
            string strSql = "", yy = "";
            int yearI = CModule.beginFinYear.Year;
            // Same year code as in lnkConvertBatch, for example "2324". Opening stock rows for
            // earlier years are deleted, and the current year's rows are kept with their values
            // set to zero.
            yy = yearI.ToString().Substring(2, 2) + CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);

            // Both prompts must be answered Yes. Because && short-circuits, the second prompt is
            // not shown after a No.
            if (MessageBox.Show("DELETE ALL TRANSACTIONS?","[BULK REMOVAL!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes && MessageBox.Show("When ALL TRANSACTIONS Deleted,Product Details will not Deleted.  Are you sure to Remove?", "[BULK REMOVAL!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    strSql = "DELETE FROM salesSub;";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 50;
                    strSql = "DELETE FROM sources;";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    strSql = "DELETE FROM cashNames;";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 100;
                    strSql = "DELETE FROM journal;DELETE FROM journal2;DELETE FROM journal3";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 125;
                    strSql = "DELETE FROM transEdithistory";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 150;
                    strSql = "DELETE FROM salesMaster";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 175;
                    strSql = "DELETE FROM purchasesub";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 25;
                    strSql = "DELETE FROM purchaseFile";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 50;
                    strSql = "DELETE FROM purchaseMaster";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    strSql = "DELETE FROM salesReturnMaster";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 100;
                    strSql = "DELETE FROM salesReturnSub";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value =125;
                    strSql = "DELETE FROM purReturnMaster";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 150;
                    strSql = "DELETE FROM purReturnSub";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();mainPgbar.Value =175;
                    strSql = "update itemsStock set opstockA=0;update itemsOPStock set opstockA=0;delete from itemsOpStock where finyear<" + yy;
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    strSql = "update itemsBatchStock set opstockA=0;update itemsBatchOpStock set opstockA=0;delete from itemsBatchOpStock where finyear<" + yy;
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 195;
                    // salesMaster was emptied above, and NOT IN over an empty set is true for
                    // every row, so this removes all vehicles rows.
                    strSql = "delete from vehicles where billsrcId not in(select srcId from SalesMaster)";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                    // Ticking chkKeepAcBalance leaves the account closing balances unchanged.
                    if (!chkKeepAcBalance.Checked)
                    {
                        strSql = "update accounts set closingbalance=0";
                        cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                        mainPgbar.Value = 25;
                    }
                    MessageBox.Show("OK, Deleted..\n\nRun Stock Position, Search, Click Set this Stock as.. Button..\nReset Your Reference Numbers", "[REMOVAL!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                }
                catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

                // Inside the if block, so answering No at a prompt leaves the bar visible.
                mainPgbar.Visible = false;
            }
        }
        /// <summary>
        /// Deletes master rows dated before the day after dtpDate, then removes child rows whose
        /// master no longer exists. Each statement runs on its own with no transaction.
        /// </summary>
        private void btnRemoveToDate_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 5;
            string strSql = "";
            string dayAfterText, yy;
            DateTime dayAfter;
            // Comparing with < on the next day keeps every row from the picked day, whatever its
            // time of day. The text is built as year-month-day without zero padding.
            dayAfter = dtpDate.Value.AddDays(1); dayAfterText = dayAfter.Year + "-" + dayAfter.Month + "-" + dayAfter.Day;

            // Year code for the year ending at the picked date: the previous and the picked year's
            // two-digit tails. A picked year ending 24 gives "2324".
            yy = (dtpDate.Value.AddYears(-1).Year.ToString().Substring(2, 2) + dtpDate.Value.Year.ToString().Substring(2, 2));
             
            if (MessageBox.Show("DELETE ALL TRANSACTIONS upto CUT-OFF DATE?", "[BULK REMOVAL!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show("When ALL TRANSACTIONS Deleted,Product Details will not Deleted.  Are you sure to Remove?", "[BULK REMOVAL!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    strSql = "DELETE FROM salesMaster where salesdate<'" + dayAfterText + "';";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 25;
                    // Sub rows are removed by orphan check, not by date, so any sub row without a
                    // salesMaster row goes, including ones that were orphaned before.
                    strSql = "DELETE FROM salesSub where srcId not in(select srcId from salesmaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value =50;
                    strSql = "DELETE FROM cashNames where srcId not in(select srcId from salesmaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    // Has to run before sources is cleared, because it finds journal rows through
                    // the dates in sources.
                    strSql = "DELETE FROM journal where srcId in(select srcId from sources where fdate<'" + dayAfterText + "');";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 100;
                    strSql = "DELETE FROM sources where fdate<'" + dayAfterText + "';";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value =125;
                    // journal2 and journal3 are cleared by orphan check, so they must follow the
                    // journal delete.
                    strSql = "DELETE FROM journal2 where journalId not in(select journalId from journal);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 150;
                    strSql = "DELETE FROM journal3 where journalId not in(select journalId from journal);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 199;

                    // Depends on sources already being trimmed above.
                    strSql = "DELETE FROM transEditHistory where srcId not in(select srcId from sources);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 25;

                    strSql = "DELETE FROM purchaseMaster where purchasedate<'"+dayAfterText+"';";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 50;
                    strSql = "DELETE FROM purchaseSub where srcId not in(select srcId from purchaseMaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    strSql = "DELETE FROM purchaseFile where srcId not in(select srcId from purchaseMaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 100;

                    strSql = "DELETE FROM salesReturnMaster where returndate<'" + dayAfterText + "';";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 125;
                    strSql = "DELETE FROM salesReturnSub where srcId not in(select srcId from salesReturnMaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 150;

                    strSql = "DELETE FROM purReturnMaster where returndate<'"+dayAfterText+"';";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 175;
                    strSql = "DELETE FROM purReturnSub where srcId not in(select srcId from purReturnMaster);";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 199;


                    // Uses <=, unlike btnTranRemove, so opening stock for the year code ending at
                    // the cut-off is deleted as well as earlier years.
                    strSql = "update itemsStock set opstockA=0;update itemsOPStock set opstockA=0;delete from itemsOpStock where finyear<=" + yy;
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 75;
                    strSql = "update itemsBatchStock set opstockA=0;update itemsBatchOpStock set opstockA=0;delete from itemsBatchOpStock where finyear<=" + yy;
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery(); mainPgbar.Value = 195;
                    
                    // Removes only vehicles whose bill was deleted, since salesMaster now keeps
                    // the rows dated after the cut-off.
                    strSql = "delete from vehicles where billsrcId not in(select srcId from SalesMaster)";
                    cmdT.CommandText = strSql; cmdT.ExecuteNonQuery();
                   
                    MessageBox.Show("OK, Deleted..\n\nRun Stock Position, Search, Click Set this Stock as.. Button..\nReset Your Reference Numbers", "[REMOVAL!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                }
                catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Frees the designer components container when the form is disposed, then lets the Form
        /// base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
