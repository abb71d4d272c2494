/*
 * This is the batch-editing part of an item management form. It saves every edited batch row of
 * the lower grid through one stored procedure inside a single transaction. It can delete one batch
 * if the product keeps at least one other batch and no dependent entries block it. It reopens
 * master dialogs and reloads makers or shelf racks from the per-user temporary-masters list, and
 * it runs a product search into a sixth grid. Most text-box events share Enter, KeyPress and Leave
 * handlers that branch on sender, clear zero values on entry, default empty values on exit and
 * copy the result into the matching cell of the current g2 row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
        /// <summary>
        /// Saves all rows of g2 for the product selected in g1 and the login location. Every row
        /// either commits together or none do.
        /// </summary>
        private void btnChangeBatchNo_Click(object sender, EventArgs e)
        {
            // The maximum is two steps per row plus 200, so the per-row value i*2+10 set in the
            // loop never goes past it.
            mainPgbar.Maximum = g2.Rows.Count * 2 + 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i = 0, j = 0;
            string mp="0", wp="0", x = "";
            DataGridViewRow dgr = null;
            string oldLotNo = "";
            DateTime dt = DateTime.Now;
            string[] tempStrArr = null;
            string currfy;
            // Two-digit start year followed by two-digit end year: a financial year beginning in
            // 2023 gives "23" + "24" = "2324", sent as a SmallInt.
            currfy = (CModule.beginFinYear.Year).ToString().Substring(2, 2) + (CModule.beginFinYear.AddYears(1).Year).ToString().Substring(2, 2);
            // The same transaction covers every row's call, so one failing row undoes the rows
            // already sent.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
          try
          {
            // The parameters are added once and reused for every row. The loop sets them by index
            // (0 BatchId, 3 BatchNo, 4 Expiry … 17 Active), so reordering these Add calls would
            // put values into the wrong parameters.
            cmdW.CommandText = "add_edit_itemsBatchStock";
            cmdW.Parameters.Clear();
            cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
            cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();
            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
            cmdW.Parameters.Add("@pExpiry", SqlDbType.SmallDateTime);
            cmdW.Parameters.Add("@pMrp", SqlDbType.Float);
            cmdW.Parameters.Add("@pSp1", SqlDbType.Float);
            cmdW.Parameters.Add("@pMakerId", SqlDbType.Int);
            cmdW.Parameters.Add("@pMwp", SqlDbType.Float);
            cmdW.Parameters.Add("@pSpw1", SqlDbType.Float);
            cmdW.Parameters.Add("@pSp2", SqlDbType.Float);
            cmdW.Parameters.Add("@pSp3", SqlDbType.Float);
            cmdW.Parameters.Add("@pSp4", SqlDbType.Float);
            cmdW.Parameters.Add("@pSpw2", SqlDbType.Float);
            cmdW.Parameters.Add("@pSpw3", SqlDbType.Float);
            cmdW.Parameters.Add("@pSpw4", SqlDbType.Float);
            cmdW.Parameters.Add("@pFromPage", SqlDbType.Char, 2).Value = "BE";
            cmdW.Parameters.Add("@pActive", SqlDbType.Char, 1);
            cmdW.Parameters.Add("@pFinYear", SqlDbType.SmallInt).Value = currfy;
            cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "N";
          // Stops one short of Rows.Count, so the grid's final row is never sent.
          for (i = 0; i < g2.Rows.Count - 1; i++)
          {
            dgr = g2.Rows[i];
            mainPgbar.Value=i*2+10;
            // Rows with an empty batch number are skipped and not counted in j.
            if (dgr.Cells[bh].Value.ToString().Equals("")) { continue; }
            // An unset expiry "00/00" is replaced by "01/31", that is January 2031.
            x = dgr.Cells[ey].Value.ToString().Equals("00/00") || oldLotNo.Equals("NA") ? "01/31" : dgr.Cells[ey].Value.ToString(); 
            tempStrArr = x.Split('/');
            // Builds a day/month/year string fixed on day 28, e.g. "03/25" gives "28/03/2025".
            // Parse therefore relies on the current culture reading day before month.
            x = "28/"+tempStrArr[0] + "/20" + tempStrArr[1];
            dt = DateTime.Parse(x);
            // Moves day 28 to the month's last day: March 28 plus 3 gives 31, April 28 plus 2
            // gives 30, and February gets 29 only when the year divides by 4 (2024 gives 29, 2025
            // stays 28).
            switch (dt.Month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    dt = dt.AddDays(3);
                    break;
                case 2:
                    dt = dt.AddDays((dt.Year % 4 == 0) ? 1 : 0);
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    dt = dt.AddDays(2);
                    break;
            }
            mp = dgr.Cells[mrp].Value.ToString().Equals("") ? "0" : dgr.Cells[mrp].Value.ToString();
            wp = dgr.Cells[mwp].Value.ToString().Equals("") ? "0" : dgr.Cells[mwp].Value.ToString();
            // An empty batch id is sent as 0. Parameter 19 (@pAdd) is fixed to "N" for every row.
            cmdW.Parameters[0].Value = dgr.Cells[bih].Value.ToString().Equals("") ? "0" : dgr.Cells[bih].Value.ToString();
            cmdW.Parameters[3].Value = dgr.Cells[bh].Value.ToString().Trim();               // BatchNo
            cmdW.Parameters[4].Value = dt.ToLongDateString();                               // Expiry date
            cmdW.Parameters[5].Value = mp;
            cmdW.Parameters[6].Value = dgr.Cells[sp].Value.ToString().Equals("") ? "0" : dgr.Cells[sp].Value.ToString();   // Sp1
            // An empty maker cell defaults to maker 1.
            cmdW.Parameters[7].Value = dgr.Cells[mfh].Value.ToString().Equals("") ? "1" : dgr.Cells[mfh].Value.ToString();   // Mfg code
            cmdW.Parameters[8].Value = wp;
            cmdW.Parameters[9].Value = dgr.Cells[spw].Value.ToString().Equals("") ? "0" : dgr.Cells[spw].Value.ToString();//Spw1
            cmdW.Parameters[10].Value = dgr.Cells[sp2].Value.ToString().Equals("") ? "0" : dgr.Cells[sp2].Value.ToString();//Sp2
            cmdW.Parameters[11].Value = dgr.Cells[sp3].Value.ToString().Equals("") ? "0" : dgr.Cells[sp3].Value.ToString();//Sp3
            cmdW.Parameters[12].Value = dgr.Cells[sp4].Value.ToString().Equals("") ? "0" : dgr.Cells[sp4].Value.ToString();//Sp4
            cmdW.Parameters[13].Value = dgr.Cells[spw2].Value.ToString().Equals("") ? "0" : dgr.Cells[spw2].Value.ToString();//Spw2
            cmdW.Parameters[14].Value = dgr.Cells[spw3].Value.ToString().Equals("") ? "0" : dgr.Cells[spw3].Value.ToString();//Spw3
            cmdW.Parameters[15].Value = dgr.Cells[spw4].Value.ToString().Equals("") ? "0" : dgr.Cells[spw4].Value.ToString();//Spw4
            // An empty active flag is sent as "Y".
            cmdW.Parameters[17].Value = dgr.Cells[atv].Value.ToString().Equals("") ? "Y" : dgr.Cells[atv].Value.ToString().Trim(); // Active
            cmdW.ExecuteNonQuery();
            // j counts only rows actually executed. It feeds the "OK..[n Entries]" message.
            j++;
          }
            myTrans.Commit();
            mainPgbar.Visible = false;
            MessageBox.Show("OK..[" + j.ToString() + " Entries]");
            clearControls(false, false);
          }
          catch (Exception e1)
          {
            // Rolls back every row sent in this run.
            myTrans.Rollback();
            mainPgbar.Visible = false;
            // Any exception whose text contains "PK" is reported as a duplicate. i still holds the
            // index of the row being saved, so i+1 is that row's S#.
            if (e1.ToString().Contains("PK"))
            {
                MessageBox.Show("Duplicate Batch/Lot at S# " + (i+1).ToString(), "[Duplicate Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(e1.Message.ToString());
            }
          }
        }
        /// <summary>
        /// Shows the maker-code help label while the pointer is over txtMfg. The MouseLeave handler
        /// below hides it again.
        /// </summary>
        private void txtMfg_MouseHover(object sender, EventArgs e) { if (sender == txtMfg) { lblMfgCodeHelp.Visible = true; } }
        /// <summary>
        /// Opens the maker master dialog modally. It then reloads the maker list only if the
        /// current user's temporary-masters rows include a "makers" entry.
        /// </summary>
        private void btnMasters_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;
            string tName="", fData="";
            bool makersChanged=false;
            try
            {
                // Errors from the dialog are swallowed, so the temporary-masters check still runs.
                Master2FieldLocal m2 = new Master2FieldLocal(); m2.Tag = "makers"; m2.ShowDialog();
            }
            catch (Exception) { }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr=cmdR.ExecuteReader();
                // Table names are lower-cased before comparing. One "makers" row anywhere in the
                // result is enough to trigger the reload.
                while (dr.Read())
                {
                    tName = dr["tableName"].ToString().ToLower();
                    fData = dr["fdata"].ToString();
                    if(tName.Equals("makers")){makersChanged=true;}
                }
                dr.Close();
                mainPgbar.Value=100;
                if (makersChanged) { fillMakerList(); }
            }
            catch (Exception) { }
            // Outside both try blocks, so the progress bar is hidden whether or not the read
            // failed.
            mainPgbar.Visible = false;
        }
        private void txtMfg_MouseLeave(object sender, EventArgs e) { if (sender == txtMfg) { lblMfgCodeHelp.Visible = false; } }
        /// <summary>
        /// Deletes the batch in the current g2 row after two confirmations, a single-batch check
        /// and a dependency check. Any exception ends it silently.
        /// </summary>
        private void btnRemoveBatchNo_Click(object sender, EventArgs e)
        {
            string checkResult="Y", msg="";
            string batchCount = "0";
            try
            {
                string batchId = g2.CurrentRow.Cells[bih].Value.ToString();
                if (MessageBox.Show("Delete Batch Details?", txtBh.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", txtBh.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        cmdR.CommandText = "get_batch_count_itemId_igId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pProdId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // Batch count for the product in the current g1 row at the login location.
                        // Below 2 means this is the product's only batch, and removal is refused.
                        batchCount=cmdR.ExecuteScalar().ToString();
                        if (int.Parse(batchCount) < 2)
                        {
                            msg = "It is the Sinlge Batch# under " + g1.CurrentRow.Cells[im].Value.ToString()+", Cannot be REMOVED....";
                            MessageBox.Show(msg, "Sinlge Batch# "+txtBh.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Returns "Y" when the batch can be deleted. Otherwise it returns text
                        // that is shown in the message as the kind of entries still present.
                        checkResult = DbModule.check4Deletion("itemsBatchStock", batchId);
                        if (checkResult == "Y")
                        {
                            cmdW.CommandText = "delete_BatchDetails_on_BatchId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = batchId;
                            cmdW.ExecuteNonQuery();
                            MessageBox.Show(txtBh.Text+" Removed..", "[Remove Batch No]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After deletion the controls are cleared and the current g1 row's
                            // click handler reruns to reload that product's batches.
                            clearControls(false, false);
                            g1_CellClick(sender, new DataGridViewCellEventArgs(0, g1.CurrentRow.Index));
                        }
                        else
                        {
                            msg = "One/more " + checkResult + " Entries exist[s], Cannot be REMOVED....";
                            MessageBox.Show(msg, txtBh.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the batch master dialog modally. Exceptions are swallowed.
        /// </summary>
        private void btnBatchMaster_Click(object sender, EventArgs e)
        {
            try { BatchMaster bm = new BatchMaster(); bm.ShowDialog(); }
            catch (Exception) { }
        }
        /// <summary>
        /// Chooses the help text by whether the form's Tag contains "manage": Change/Remove steps
        /// for the managing form, or the OK-based edit steps otherwise.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string s = "";
            if (Tag.ToString().Contains("manage"))
            {
                s = "I. How To Change Batch No of an Item?\n\n (i) Select Group Name & Category Name\n (ii) Click on S# of the 1st Table" +
                    "\n (iii) Now Click on S# of Batch Details in the 2nd Table\n (iv) Make necessary changes in all rows \n  (v) Finally Click Change." +
                    "\n\nII. How To Remove Batch No of an Item?" +
                    "\n\n (i) Follow Step (i),(ii)\n (ii) Click on S# of an Item in the 2nd Table\n (iii) Finally Click Remove.\n\nNote: To Edit Details, Make Changes in all rows at a time and Click Change."+
                    "\n          To Delete BatchNo, Select single row and Click Remove. ";
            }
            else
            {
                s = "I. How To Change Batch Details of an Item?\n\n (i) Select Group Name, Category Name\n (ii) Click on S# of the 1st Table" +
                    "\n (iii) Now Click on S# of Batch Details in the 2nd Table\n (iv) Make necessary changes in all rows\n  (v) Finally Click OK." +
                    "\n\nNote: To Edit Details, Make Changes in all rows at a time and Click OK.";

            }
            // Worked example of the shown formula: a sale rate of 119 / 1.19 gives base 100, and
            // 100 + 18% gives a C/Rate of 118.
            s = s + "\n\n[In Sales Page C/Rate:Base Rate+GST+Cess, But in All Other Pages C/Rate:Base Rate+GST Only]" +
                    "\nFormula:[18%Tax & 1% Cess]   SaleRate/1.19=>BaseRate, BaseRate+18% of BaseRate=>C/Rate" +
                    "\nIn most Cases, Type BaseRate under Rate1 & Remove [Tick against Rate2 is Customer Rate, SET Rate1 as Rate b4 Tax]";
            MessageBox.Show(s, "[Help?]");
        }
        /// <summary>
        /// Checks the MM/YY expiry when leaving txtEy and writes it into the current g2 row's
        /// expiry cell.
        /// </summary>
        private void txtEy_Leave(object sender, EventArgs e)
        {
            bool badDate = false;
            try
            {
                if (!txtEy.Text.Contains("/")) { badDate = true; }
                else
                {
                    string[] xStr=txtEy.Text.Split('/');
                    // Rejected: a month of 0 or above 12, a year 2000+YY before the current clock
                    // year, or YY above 31. For example "03/22" checked in 2024 fails because 2022
                    // < 2024. Non-numeric parts throw, the exception is swallowed, and nothing is
                    // written to the cell.
                    if ((int.Parse(xStr[0])==0 || int.Parse(xStr[0]) > 12) || (2000+int.Parse(xStr[1])<DateTime.Now.Year || int.Parse(xStr[1]) > 31)) 
                    { badDate = true; } 
                }
                if (badDate)
                {
                    string msg = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
                    MessageBox.Show(msg, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A rejected date becomes "00/00", which the save handler turns into "01/31".
                    txtEy.Text ="00/00";
                    g2.CurrentRow.Cells[ey].Value = txtEy.Text;
                }
                else
                {
                    g2.CurrentRow.Cells[ey].Value = txtEy.Text;
                    string[] xStr=txtEy.Text.Split('/');
                    xStr[1]="20"+xStr[1];
                    // Compares with CModule.systemDate rather than the clock. "06/31" against a
                    // system year of 2025 gives 2031 − 2025 = 6 > 5, so it warns but still keeps
                    // the value.
                    if (int.Parse(xStr[1]) - CModule.systemDate.Year > 5)
                    {
                        MessageBox.Show("Check Expiry Date:"+txtEy.Text, "Long Expiry Date[Beyond 5 Years]!");
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shared Enter handler. It blanks zero-valued fields so typing starts fresh. Text that
        /// does not parse as a number throws, and the exception is swallowed, leaving the text as
        /// is.
        /// </summary>
        private void txtEy_Enter(object sender, EventArgs e)
        {
            try
            {
              if (sender == txtOpStockA)
              {
                if (float.Parse(txtOpStockA.Text) == 0) { txtOpStockA.Text = ""; }
              }
              else if (sender == txtFreshOsA)
              {
                  if (float.Parse(txtFreshOsA.Text) == 0) { txtFreshOsA.Text = ""; }
              }
              else if (sender == txtOpStockSub)
              {
                if (int.Parse(txtOpStockSub.Text) == 0) { txtOpStockSub.Text = ""; }
              }
              else if (sender == txtEy)
              {
                // The unset expiry "00/00" becomes just "/" with the caret placed before it, ready
                // for the month digits.
                if (txtEy.Text.Equals("00/00")) { txtEy.Text = "/"; txtEy.Select(0, 0);}
              }
              else if (sender == txtMfg)
              {
                if (txtMfg.Text.Equals("NA")) { txtMfg.Text=""; }
              }
              else if(sender == txtMrp)
              {
                if (float.Parse(txtMrp.Text) == 0) { txtMrp.Text = ""; }
              }
              else if (sender == txtSp1W)
              {
                 if (float.Parse(txtSp1W.Text) == 0) { txtSp1W.Text = ""; }
              }
              else if (sender == txtMwp)
              {
                 if (float.Parse(txtMwp.Text) == 0) { txtMwp.Text = ""; }
              }
              else if (sender == txtSp3W)
              {
                if (float.Parse(txtSp3W.Text) == 0) { txtSp3W.Text = ""; }
              }
              else if (sender == txtSp2W)
              {
                if (float.Parse(txtSp2W.Text) == 0) { txtSp2W.Text = ""; }
              }
              else if (sender == txtSp4W)
              {
                if (float.Parse(txtSp4W.Text) == 0) { txtSp4W.Text = ""; }
              }
              else if (sender == txtPurRate)
              {
                if (float.Parse(txtPurRate.Text) == 0) { txtPurRate.Text = ""; }
              }
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Shared Leave handler. It fills defaults, formats prices with fmtStr and writes each
        /// value into the current g2 row. The GST and cess rates come from the Tag values of
        /// txtItemName and txtPartNo.
        /// </summary>
        private void txtOpStockA_Leave(object sender, EventArgs e)
        {
            string igTax = txtItemName.Tag.ToString();
            string cessTax = txtPartNo.Tag.ToString();
            try
            {
              if (sender == txtBh)
              {
                // txtBh and txtMfg only get their "NA" default here. Neither is copied into the
                // grid by this handler.
                if (txtBh.Text.Equals("")) { txtBh.Text = "NA"; }
              }
              else if (sender == txtOpStockA)
              {
                if (txtOpStockA.Text.Equals("")) { txtOpStockA.Text = "0"; }
                g2.CurrentRow.Cells[os2].Value = txtOpStockA.Text;
              }
              else if (sender == txtFreshOsA)
              {
                if (txtFreshOsA.Text.Equals("")) { txtFreshOsA.Text = "0"; }
                g2.CurrentRow.Cells[osf].Value = txtFreshOsA.Text;
              }
              else if (sender == txtOpStockSub)
              {
                if (txtOpStockSub.Text.Equals("")) { txtOpStockSub.Text = "0"; }
                g2.CurrentRow.Cells[sb2].Value = txtOpStockSub.Text;
              }
              else if (sender == txtMfg)
              {
                if (txtMfg.Text.Equals("")) { txtMfg.Text = "NA"; }
              }
              else if (sender == txtMrp)
              {
                txtMrp.Text = string.Format(fmtStr, (txtMrp.Text.Equals("")?0f:float.Parse(txtMrp.Text))); g2.CurrentRow.Cells[mrp].Value = txtMrp.Text;
                // When lblMrp.Tag is "1", Rate2 follows the MRP. If chkUpdateRate1FromRate2 is
                // ticked and Rate2 > 0, Rate1 = 100 × Rate2 / (100 + GST + cess): 119 with 18% GST
                // and 1% cess gives 100 × 119 / 119 = 100.
                if (lblMrp.Tag.ToString().Equals("1"))
                {
                  txtSp2.Text = txtMrp.Text; g2.CurrentRow.Cells[sp2].Value = txtSp2.Text;
                  if (chkUpdateRate1FromRate2.Checked)
                  {
                    if (float.Parse(txtSp2.Text) > 0)
                    {
                        txtSp1.Text = string.Format(fmtStr, (100 * (float.Parse(txtSp2.Text) / (100 + float.Parse(igTax) + float.Parse(cessTax))))); g2.CurrentRow.Cells[sp].Value = txtSp1.Text;
                    }
                  }
                  // When txtSp2W.Tag is also "1", wholesale Rate2 and the wholesale MRP copy the
                  // MRP too. Wholesale Rate1 removes GST only: 118 with 18% gives 100.
                  if (txtSp2W.Tag.ToString().Equals("1"))
                  {
                    txtSp2W.Text = txtMrp.Text; g2.CurrentRow.Cells[spw2].Value = txtSp2W.Text;
                    txtMwp.Text = txtMrp.Text; g2.CurrentRow.Cells[mwp].Value = txtMwp.Text;
                    if (chkUpdateRate1FromRate2.Checked) 
                    { txtSp1W.Text = string.Format(fmtStr, (100 * (float.Parse(txtSp2W.Text) / (100 + float.Parse(igTax))))); g2.CurrentRow.Cells[spw].Value = txtSp1W.Text; }
                  }
                }
              }
              else if (sender == txtSp1W)
              {
                txtSp1W.Text = string.Format(fmtStr, (txtSp1W.Text.Equals("") ? 0f : float.Parse(txtSp1W.Text)));
                g2.CurrentRow.Cells[spw].Value = txtSp1W.Text;
              }
              else if (sender == txtMwp)
              {
                  txtMwp.Text = string.Format(fmtStr, (txtMwp.Text.Equals("")?0f:float.Parse(txtMwp.Text))); g2.CurrentRow.Cells[mwp].Value = txtMwp.Text;
                  // Same linkage for the wholesale MRP: wholesale Rate2 copies it and, when
                  // ticked, wholesale Rate1 = 100 × Rate2 / (100 + GST), without cess.
                  if (lblMrp.Tag.ToString().Equals("1"))
                  {
                      txtSp2W.Text = txtMwp.Text; g2.CurrentRow.Cells[spw2].Value = txtSp2W.Text;
                      if (chkUpdateRate1FromRate2.Checked) 
                      {
                        if (float.Parse(txtMwp.Text) > 0)
                        { txtSp1W.Text = string.Format(fmtStr, (100 * (float.Parse(txtSp2W.Text) / (100 + float.Parse(igTax))))); g2.CurrentRow.Cells[spw].Value = txtSp1W.Text; }
                      }
                  }
              }
              else if (sender == txtSp3W)
              {
                  if (txtSp3W.Text.Equals("")) {txtSp3W.Text="0.00";}
                  g2.CurrentRow.Cells[spw3].Value = txtSp3W.Text;
              }
              else if (sender == txtSp2W)
              {
                  if (txtSp2W.Text.Equals("")) { txtSp2W.Text="0.00";}
                  g2.CurrentRow.Cells[spw2].Value = txtSp2W.Text;
                  // Editing wholesale Rate2 directly recomputes wholesale Rate1 with GST only.
                  // This branch has no positive-value check.
                  if (chkUpdateRate1FromRate2.Checked) { txtSp1W.Text = string.Format(fmtStr, (100 * (float.Parse(txtSp2W.Text) / (100 + float.Parse(txtItemName.Tag.ToString()))))); g2.CurrentRow.Cells[spw].Value = txtSp1W.Text; }
              }
              else if (sender == txtSp4W)
              {
                  if (txtSp4W.Text.Equals("")) {txtSp4W.Text="0.00";}
                  g2.CurrentRow.Cells[spw4].Value = txtSp4W.Text;
              }
              else if (sender == txtPurRate)
              {
                if (txtPurRate.Text.Equals("")) { txtPurRate.Text = "0.00"; }
                g2.CurrentRow.Cells[pr2].Value = txtPurRate.Text;
              }
              else if (sender == txtActive)
              {
                if(txtActive.Text.Equals(""))
                  { txtActive.Text="Y"; } 
                g2.CurrentRow.Cells[atv].Value = txtActive.Text;
              }
            }
            catch (Exception) {}
        }
        /// <summary>
        /// Opens the shelf-location master dialog. Afterwards every "itemsshelflocations" row in
        /// the user's temporary-masters list is added to the rack combo, one item per row returned.
        /// </summary>
        private void btnRackNo_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;
            string tName = "", fData = "";
            try
            {
                Master2FieldFrn m2 = new Master2FieldFrn(); m2.Tag = "itemsshelflocations"; m2.ShowDialog();
            }
            catch (Exception) { }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tName = dr["tableName"].ToString().ToLower();
                    fData = dr["fdata"].ToString();
                    if (tName.Equals("itemsshelflocations")) { cmbRackNo.Items.Add(fData); }
                }
                dr.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Toggling the expired filter moves the current cell to the first g1 row and reruns its
        /// click handler, so g2 is reloaded for that row.
        /// </summary>
        private void chkExpired_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception) { }
        }

        private void g1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up or Down in g1 always jumps back to the first row and reloads it, not the row
                // the arrow moved to.
                if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
                {
                    g1.CurrentCell = g1.Rows[0].Cells[sl];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch (Exception) { }
            
        }

        private void txtExpired_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtExpired)
                {
                    // Only digits and backspace (8) are let through.
                    if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8) { e.Handled = true; }
                }
                else if (sender == txtMinStock)
                {
                    // txtMinStock also accepts a minus sign, so negative minimum stock can be
                    // typed.
                    if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "-") { e.Handled = true; }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Empty txtExpired or txtMinStock text becomes "0" on leaving.
        /// </summary>
        private void txtExpired_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtExpired)
                { txtExpired.Text = txtExpired.Text.Equals("") ? "0" : txtExpired.Text; }
                else if(sender == txtMinStock)
                { txtMinStock.Text = txtMinStock.Text.Equals("") ? "0" : txtMinStock.Text; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads makerList with the codes returned for an empty code filter.
        /// </summary>
        private void fillMakerList()
        {
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "get_mfg_details_on_code_like";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCode", SqlDbType.VarChar).Value = "";
                dr = cmdR.ExecuteReader();
                // The list is cleared only after the reader opens, so if the query fails the old
                // codes are kept.
                makerList.Clear();
                while (dr.Read())
                {
                    makerList.Add(dr["code"].ToString());
                }
                dr.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same zero-blanking on entry as the handler above, for the four retail rates.
        /// </summary>
        private void txtSp1_Enter(object sender, EventArgs e)
        {
            try
            {
              if (sender == txtSp1)
              {
                if (float.Parse(txtSp1.Text) == 0) { txtSp1.Text = ""; }
              }
              else if (sender == txtSp2)
              {
                if (float.Parse(txtSp2.Text) == 0) { txtSp2.Text = ""; }
              }
              else if (sender == txtSp3)
              {
                if (float.Parse(txtSp3.Text) == 0) { txtSp3.Text = ""; }
              }
              else if(sender == txtSp4)
              {
                if (float.Parse(txtSp4.Text) == 0) { txtSp4.Text = ""; }
              }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lets digits, backspace and one decimal point through. A second "." is blocked once the
        /// text already contains one.
        /// </summary>
        private void txtSp1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
              if (sender == txtSp1)
              {
                if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") { e.Handled = true; }
                else if (txtSp1.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
              }
              else if (sender == txtSp4)
              {
                if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") { e.Handled = true; }
                else if (txtSp4.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
              }
              else if (sender == txtSp2)
              {
                if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") { e.Handled = true; }
                else if (txtSp2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
              }
              else if (sender == txtSp3)
              {
                if (char.IsDigit(e.KeyChar) == false && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") { e.Handled = true; }
                else if (txtSp3.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
              }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Empty retail rates become "0.00" on leaving and are written into the matching g2 cell.
        /// </summary>
        private void txtSp1_Leave(object sender, EventArgs e)
        {
            try
            {
              if (sender == txtSp1)
              {
                  txtSp1.Text = txtSp1.Text.Equals("") ? "0.00" : txtSp1.Text;
                  g2.CurrentRow.Cells[sp].Value = txtSp1.Text;
              }
              else if (sender == txtSp3)
              {
                  txtSp3.Text = txtSp3.Text.Equals("") ? "0.00" : txtSp3.Text;
                  g2.CurrentRow.Cells[sp3].Value = txtSp3.Text;
              }
              else if (sender == txtSp2)
              {
                txtSp2.Text = txtSp2.Text.Equals("") ? "0.00" : txtSp2.Text;
                  g2.CurrentRow.Cells[sp2].Value = txtSp2.Text;
                if (chkUpdateRate1FromRate2.Checked)
                {
                  string igTax = txtItemName.Tag.ToString();
                  string cessTax = txtPartNo.Tag.ToString();
                  // Rate1 = 100 × Rate2 / (100 + GST + cess). Unlike the MRP path, there is no
                  // check that Rate2 > 0 here.
                  float t = (100 * (float.Parse(txtSp2.Text) / (100 + float.Parse(igTax) + float.Parse(cessTax))));
                  txtSp1.Text = string.Format(fmtStr, t); 
                  g2.CurrentRow.Cells[sp].Value = txtSp1.Text;
                }
              }
              else if (sender == txtSp4)
              {
                  txtSp4.Text = txtSp4.Text.Equals("") ? "0.00" : txtSp4.Text;
                  g2.CurrentRow.Cells[sp4].Value = txtSp4.Text;
              }
            }
            catch (Exception) { }
        }

        private void txtSp1_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Searches in-stock products into g6, filtering optionally by group and by product name.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter dA1 = new SqlDataAdapter();
            DataSet dS1 = new DataSet();
            string tStr = "";
            string s = "";
            // A Tag of "C" orders results by item id, any other Tag by name. Only these two fixed
            // column names reach the concatenated ORDER BY.
            string itStr = btnSearch6.Tag.ToString().Equals("C") ? "itemId" : "item";
            try
            {
                // Stock is shown as stockA divided by ruRatio, rounded to two decimals.
                s = "select 0 'S#',im.prodId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code',item 'Product Name'," +
                "ig.itemGroup 'Category/Brand Name',cy.commodity 'Group Name',convert(varchar,CAST((ik.stockA/im.ruRatio) AS DECIMAL(12,2))) 'Stock', ib.partNo 'Part/Catelog No' " +
                "from itemsMaster im join itemsGroup ig on im.igId=ig.IgId JOIN commodities cy ON ig.cyId=cy.cyId join itemsStock ik on im.prodId=ik.prodId JOIN itemsSub ib ON im.prodId=ib.prodId " +
                "where im.instock='Y'";
                // Parameters are cleared first because cmdT is reused and only the filters in use
                // are added.
                cmdT.Parameters.Clear();
                if (!cmbCommodity6.Text.Equals("-Select One-"))
                {
                    s = s + " and ig.cyId=(select cyId from commodities where commodity=@pCommodity)";
                    cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity6.Text;
                }
                if (!txtItemName6.Text.Trim().Equals(""))
                {
                    // "Starts with" matches "red wine%". Otherwise spaces become wildcards, so
                    // "red wine" matches "%red%wine%" with the words in that order.
                    tStr = optStartWith6.Checked ? txtItemName6.Text.Trim() + "%" : "%" + txtItemName6.Text.Trim().Replace(" ", "%") + "%";
                    s = s + " AND im.item LIKE @pItem";
                    cmdT.Parameters.Add("@pItem", SqlDbType.VarChar).Value = tStr;
                }
                cmdT.CommandText = s+" ORDER BY im.igId,im."+itStr;
                dA1.SelectCommand = cmdT;
                dA1.Fill(dS1);
                g6.DataSource = dS1.Tables[0];
                mainPgbar.Value = 175;
                g6.Columns[imh6].Visible = false;
                g6.Columns[igh6].Visible = false;
                float w = tabMain6.Width;
                // Widths are percentages of the tab width, 97% in all. The id columns hidden above
                // get none.
                g6.Columns[sl6].Width = (int)Convert.ToInt16((w * 5) / 100f);
                g6.Columns[ic6].Width = (int)Convert.ToInt16((w * 9) / 100f);
                g6.Columns[im6].Width = (int)Convert.ToInt16((w * 30) / 100f);
                g6.Columns[ig6].Width = (int)Convert.ToInt16((w * 20) / 100f);
                g6.Columns[cy6].Width = (int)Convert.ToInt16((w * 13) / 100f);
                g6.Columns[sk6].Width = (int)Convert.ToInt16((w *  8) / 100f);
                g6.Columns[cc6].Width = (int)Convert.ToInt16((w * 12) / 100f);
                // Numbers S# from 1, stopping one short of RowCount as the save loop does.
                for (int i = 0; i < g6.RowCount - 1; i++)
                {
                    g6.Rows[i].Cells[sl6].Value = (i + 1).ToString();
                }
                g6.Columns[sl6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

    }
}
