/*
 * Saves batch rows from g2 for the product in g1's current row, and reloads g1 for an item group
 * or a part number. btAdd_Click checks every g2 row first: quantities must be whole at the current
 * pack size, opening-stock mode asks about rows with no stock, and maker codes are looked up
 * through cmdR. Only after these checks does it open one transaction and write each row through
 * cmdW, adding a product-level total in opening-stock mode. cmbItemGroup_SelectedIndexChanged
 * fills g1 through cmdT, reads tax and cess rates, and enables or disables tabBottom2 from the
 * group's bhMust flag. The two methods share g1.CurrentRow, this.Tag, txtPartNo.Tag and mainPgbar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
        private void btAdd_Click(object sender, EventArgs e)
        {
            //validate
            mainPgbar.Maximum = (g2.Rows.Count*2)+200;
            mainPgbar.Visible=true;mainPgbar.Value = 25;
            // batchStock is one row's stock in the smaller unit. totalTrnStock adds up batchStock
            // for every row that gets saved, and opening-stock mode writes that total as
            // @pOpStockA.
            float batchStock = 0;
            float totalTrnStock = 0;
            int i = 0;
            string expiryDate="";
            DataGridViewRow rw = null;
            string[] xxx = new string[100];
            string batchNo="";
            string batchId="0";
            string mrpStr="0",mwpStr="0";
            DateTime dtime = DateTime.Now;   

            string[] fld;
                // fentry counts the batch writes that actually ran and is reported in the success
                // message.
                int fentry = 0;
            // sc is reused three ways: first as the product that the rounding check computes, then
            // as that check's message text, and later as the pack size text for int.Parse.
            string sc = "0";
            // Despite its name, expiry holds the os2 quantity text during the rounding check, not
            // a date.
            string expiry = "0";

            // Joins the last two digits of the starting year with those of the next year, so
            // digits 23 and 24 give "2324". The string is passed as the SmallInt @pFinYear and is
            // also spliced into the load queries.
            string finYearBegan = (CModule.beginFinYear.Year).ToString().Substring(2, 2) + (CModule.beginFinYear.AddYears(1).Year).ToString().Substring(2, 2);
                try
                {
                    for (i = 0; i < xxx.Length; i++)
                    {
                        xxx[i] = "Y";
                    }
                    //******************validate batch no/day
                    for (i = 0; i < g2.Rows.Count - 1; i++)
                        {
                            rw = g2.Rows[i];
                            mainPgbar.Value = i * 2 + 2;
                            // A row with an os2 quantity must have a bh value other than "" or
                            // "NA" and an ey value other than "00/00". The first bad row aborts
                            // the save before any write. A null cell makes ToString throw, and the
                            // catch at the end of this block reports it.
                            if (!rw.Cells[os2].Value.ToString().Equals(""))
                            {
                                if (rw.Cells[bh].Value.ToString().Equals("NA") || rw.Cells[bh].Value.ToString().Equals("") || rw.Cells[ey].Value.ToString().Equals("00/00"))
                                {
                                    MessageBox.Show("Not a Valid Batch No/Expiry Date at S#:" + (i + 1).ToString(), "Invalid Batch Details!!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            // The rounding check only runs when the pack value (ruh) of g1's
                            // current row is not "1".
                            if (!rw.Cells[os2].Value.ToString().Equals("") && !g1.CurrentRow.Cells[ruh].Value.ToString().Equals("1"))
                            {
                                expiry = rw.Cells[os2].Value.ToString();
                                //check rounding
                                sc = (float.Parse(expiry) * float.Parse(g1.CurrentRow.Cells[ruh].Value.ToString())).ToString();
                                if (sc.Contains("."))
                                {
                                    sc = "For Pack " + g1.CurrentRow.Cells[ruh].Value.ToString() + ", Qty " + expiry+ " is incorrect.. [ See Help in Purchases for Valid Qty entry]";
                                    MessageBox.Show(sc, "Invalid Opening Stock at S#:" + (i + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                            }
                        }
                    //don't allow with zero stock
                    if ((this.Tag.ToString().Contains("opStock")) )
                    {
                        for (i = 0; i < g2.Rows.Count - 1; i++)
                        {
                            rw = g2.Rows[i];
                            if (!rw.Cells[bh].Value.ToString().Equals(""))
                            {
                                // An empty cell counts as 0. When both os2 and osf are 0, the user
                                // is asked; No cancels the whole save, and Yes moves on to the
                                // next row.
                                if ((rw.Cells[os2].Value.ToString().Equals("") ? 0 : float.Parse(rw.Cells[os2].Value.ToString())) == 0 && (rw.Cells[osf].Value.ToString().Equals("") ? 0 : float.Parse(rw.Cells[osf].Value.ToString())) == 0)
                                {
                                    if (MessageBox.Show("Stock Not given at S#:" + (i + 1).ToString() + ",  Continue?", "Stock Missing!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // One parameter is added once and refilled for each row, so every lookup
                    // reuses the same command.
                    cmdR.CommandText = "get_makerId_on_code";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCode", SqlDbType.VarChar);
                    
                    for (i = 0; i < g2.Rows.Count - 1; i++)
                    {
                        rw = g2.Rows[i];
                        // mfh is reset to "0" first. Rows whose mfp is empty or "NA" keep "0", and
                        // the save loop sends that "0" as the maker, because its "1" default only
                        // applies to an empty mfh.
                        g2.Rows[i].Cells[mfh].Value = "0";
                            mainPgbar.Value = i * 2 + 10;
                        if (!rw.Cells[mfp].Value.ToString().Equals("") && !rw.Cells[mfp].Value.ToString().Equals("NA"))
                        {
                                cmdR.Parameters[0].Value = rw.Cells[mfp].Value.ToString();
                                // The scalar result is written into mfh, where the save loop reads
                                // it. A result of "0" is treated as an unknown code and stops the
                                // save. A null result makes ToString throw, which the catch below
                                // handles.
                                g2.Rows[i].Cells[mfh].Value = cmdR.ExecuteScalar().ToString();
                            if (g2.Rows[i].Cells[mfh].Value.ToString().Equals("0"))
                            {
                                MessageBox.Show("Invalid Mfg Code/Name", rw.Cells[mfp].Value.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }

                }
                catch (Exception eex) { mainPgbar.Visible = false; MessageBox.Show(eex.Message); return; }

            // Only cmdW joins the transaction. All batch writes and the stock total are committed
            // together or rolled back together.
            SqlTransaction sTrans = DbModule.con.BeginTransaction();
                cmdW.Transaction = sTrans;
                try
                {
                    // The parameters are added once, and the loop sets them by position. The
                    // trailing index comments must stay in step with the Add order, or values will
                    // land in the wrong parameters.
                    cmdW.CommandText = "add_edit_itemsBatchStock";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);//0
                    // The product id comes from g1's current row and is the same for every batch
                    // in this save.
                    cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();//1
                    // The location is passed as is here, while the stock total below falls back to
                    // 1 when it is not positive.
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;//2
                    cmdW.Parameters.Add("@pOpStockA", SqlDbType.Float);//3
                    cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);//4

                    cmdW.Parameters.Add("@pExpiry", SqlDbType.SmallDateTime);//5
                    cmdW.Parameters.Add("@pMrp", SqlDbType.Float);//6

                    cmdW.Parameters.Add("@pSp1", SqlDbType.Float);//7
                    cmdW.Parameters.Add("@pMakerId", SqlDbType.Int);//8
                    cmdW.Parameters.Add("@pMwp", SqlDbType.Float);//9
                    cmdW.Parameters.Add("@pSpw1", SqlDbType.Float);//10
                    cmdW.Parameters.Add("@pSp2", SqlDbType.Float);//11
                    cmdW.Parameters.Add("@pSp3", SqlDbType.Float);//12
                    cmdW.Parameters.Add("@pSp4", SqlDbType.Float);//13
                    cmdW.Parameters.Add("@pSpw2", SqlDbType.Float);//14
                    cmdW.Parameters.Add("@pSpw3", SqlDbType.Float);//15
                    cmdW.Parameters.Add("@pSpw4", SqlDbType.Float);//16
                    cmdW.Parameters.Add("@pFromPage", SqlDbType.Char, 2).Value = this.Tag.ToString().Contains("opStock") ? "BF" : "BE";//17
                    
                    cmdW.Parameters.Add("@pActive", SqlDbType.Char, 1);//18
                    cmdW.Parameters.Add("@pFinYear", SqlDbType.SmallInt).Value = finYearBegan;//19
                    cmdW.Parameters.Add("@pPr", SqlDbType.Float);//20
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1);//21
                    //**********************
                    for (i = 0; i < g2.Rows.Count - 1; i++)
                    {
                        rw = g2.Rows[i];

                        batchStock = 0;

                        mainPgbar.Value = i * 2 + 10;
                        sc = g1.CurrentRow.Cells[ruh].Value.ToString();
                        // Rows with an empty bh are skipped entirely: they are not written, not
                        // counted in fentry and not added to the total.
                        if (!rw.Cells[bh].Value.ToString().Equals(""))
                        {
                            // Packs plus the osf amount are scaled by the pack size, and then the
                            // sb2 units are added. With os2 "3", osf "1", pack 10 and sb2 "4", the
                            // result is (3+1)*10+4 = 44.
                            batchStock = rw.Cells[os2].Value.ToString().Equals("") ? 0 : float.Parse(rw.Cells[os2].Value.ToString());
                            batchStock += rw.Cells[osf].Value.ToString().Equals("") ? 0 : float.Parse(rw.Cells[osf].Value.ToString());
                            // The pack size must be integer text. Otherwise int.Parse throws and
                            // the whole transaction rolls back.
                            batchStock *= int.Parse(sc);
                            batchStock += rw.Cells[sb2].Value.ToString().Equals("") ? 0 : int.Parse(rw.Cells[sb2].Value.ToString());
                            //sum up
                            totalTrnStock += batchStock;

                            batchNo = rw.Cells[bh].Value.ToString().Trim();

                            {
                                // ey is read as "MM/YY". Rows with ey "00/00" or a batch of "NA"
                                // use "01/31" instead. Such rows can reach this point when they
                                // have no os2 quantity, because the earlier check only covers rows
                                // with one.
                                expiryDate = rw.Cells[ey].Value.ToString().Equals("00/00") || batchNo.Equals("NA") ? "01/31" : rw.Cells[ey].Value.ToString();

                                fld = expiryDate.Split('/');
                                // Builds a day-first "28/MM/20YY" string. DateTime.Parse reads it
                                // with the current culture, so the parse relies on that culture
                                // putting the day first.
                                expiryDate = "28/" + fld[0] + "/20" + fld[1];
                                dtime = DateTime.Parse(expiryDate);

                                // Moves day 28 to the end of the month. Months with 31 days add 3,
                                // months with 30 days add 2, and February adds 1 only when the
                                // year divides by 4. For example, month 4 goes from day 28 to day
                                // 30.
                                switch (dtime.Month)
                                {
                                    case 1:
                                    case 3:
                                    case 5:
                                    case 7:
                                    case 8:
                                    case 10:
                                    case 12: dtime = dtime.AddDays(3); break;
                                    case 2: dtime = dtime.AddDays((dtime.Year % 4 == 0) ? 1 : 0); break;
                                    case 4:
                                    case 6:
                                    case 9:
                                    case 11: dtime = dtime.AddDays(2); break;
                                }

                                //btach addition
                                mrpStr = rw.Cells[mrp].Value.ToString().Equals("") ? "0" : rw.Cells[mrp].Value.ToString();
                                mwpStr = rw.Cells[mwp].Value.ToString().Equals("") ? "0" : rw.Cells[mwp].Value.ToString();
                                // This chained assignment sets both batchId and @pBatchId, using
                                // "0" when the bih cell is empty. @pAdd below is "Y" exactly when
                                // batchId is "0", and "N" otherwise.
                                cmdW.Parameters[0].Value = batchId = rw.Cells[bih].Value.ToString().Equals("") ? "0" : rw.Cells[bih].Value.ToString();
                                cmdW.Parameters[3].Value = batchStock;//batch
                                cmdW.Parameters[4].Value = batchNo;// Batch
                                cmdW.Parameters[5].Value = dtime.ToLongDateString();
                                cmdW.Parameters[6].Value = mrpStr;
                                cmdW.Parameters[7].Value = rw.Cells[sp].Value.ToString().Equals("") ? "0" : rw.Cells[sp].Value.ToString();
                                // The "1" default only applies when mfh is empty. After the lookup
                                // pass, mfh holds either "0" or the looked-up id.
                                cmdW.Parameters[8].Value = rw.Cells[mfh].Value.ToString().Equals("") ? "1" : rw.Cells[mfh].Value.ToString();
                                cmdW.Parameters[9].Value = mwpStr;
                                cmdW.Parameters[10].Value = rw.Cells[spw].Value.ToString().Equals("") ? "0" : rw.Cells[spw].Value.ToString();
                                cmdW.Parameters[11].Value = rw.Cells[sp2].Value.ToString().Equals("") ? "0" : rw.Cells[sp2].Value.ToString();
                                cmdW.Parameters[12].Value = rw.Cells[sp3].Value.ToString().Equals("") ? "0" : rw.Cells[sp3].Value.ToString();
                                cmdW.Parameters[13].Value = rw.Cells[sp4].Value.ToString().Equals("") ? "0" : rw.Cells[sp4].Value.ToString();
                                cmdW.Parameters[14].Value = rw.Cells[spw2].Value.ToString().Equals("") ? "0" : rw.Cells[spw2].Value.ToString();
                                cmdW.Parameters[15].Value = rw.Cells[spw3].Value.ToString().Equals("") ? "0" : rw.Cells[spw3].Value.ToString();
                                cmdW.Parameters[16].Value = rw.Cells[spw4].Value.ToString().Equals("") ? "0" : rw.Cells[spw4].Value.ToString();
                                // Active defaults to "Y" when the atv cell is empty, and the value
                                // is trimmed otherwise.
                                cmdW.Parameters[18].Value = rw.Cells[atv].Value.ToString().Equals("") ? "Y" : rw.Cells[atv].Value.ToString().Trim();
                                cmdW.Parameters[20].Value = rw.Cells[pr2].Value.ToString().Equals("") ? "0" : rw.Cells[pr2].Value.ToString();
                                cmdW.Parameters[21].Value = batchId.Equals("0") ? "Y":"N";
                                // A failure on any row jumps to the catch, which rolls back every
                                // batch written so far.
                                cmdW.ExecuteNonQuery();
                                fentry++;
                            }
                        }
                    }

                    // In opening-stock mode, one product-level row is written with the sum of all
                    // saved batches in the smaller unit. @pOpStock and @pReorder are sent as 0.
                    if (this.Tag.ToString().Contains("opStock"))
                    {
                        cmdW.CommandText = "add_edit_itemsStock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();//1
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId>0?DbModule.loginLocationId:1;//2
                        cmdW.Parameters.Add("@pOpStockA", SqlDbType.Float).Value = totalTrnStock;//3
                        cmdW.Parameters.Add("@pOpStock", SqlDbType.Float).Value = 0;//3.5
                        cmdW.Parameters.Add("@pReorder", SqlDbType.Float).Value = 0;//3.6
                        cmdW.Parameters.Add("@pUpdateStock", SqlDbType.Char).Value = "Y";//4
                        // When no rack is chosen, the placeholder text "-Select One-" is sent as
                        // "NA".
                        cmdW.Parameters.Add("@pShelfLocation", SqlDbType.VarChar).Value = cmbRackNo.Text.Equals("-Select One-")?"NA":cmbRackNo.Text;//5
                        cmdW.Parameters.Add("@pFinYear", SqlDbType.SmallInt).Value = finYearBegan;

                        cmdW.ExecuteNonQuery();
                    }
                    // Committed only after every batch and the optional total have succeeded.
                    sTrans.Commit();

                    MessageBox.Show("OK.. [" + fentry.ToString() + " Batches]");
                    // The form is cleared only after a successful commit, so a failed save leaves
                    // the entries in place for correction.
                    clearControls(false,false);
                }
                catch (Exception ex)
                {
                    sTrans.Rollback(); 
                    mainPgbar.Visible = false;
                    // Any exception text containing "PK" is reported as a duplicate, with
                    // txtCode.Text as the caption. Other errors show their message.
                    if (ex.ToString().Contains("PK"))
                    {
                        MessageBox.Show("Duplicate Product Code/Name", txtCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Reloads g1. When sender is txtPartNo, it searches by the typed part number; otherwise it
        /// searches by the group in cmbItemGroup. Afterwards it reads the group's tax and cess
        /// rates and sets up the batch tab.
        /// </summary>
        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter mySqlDataAdapter = new SqlDataAdapter();
                DataSet myDataSet = new DataSet();

                // clickedId is reset to 0 on every call, before the guards are checked.
                clickedId = 0;
            string sqlStr = "",igIdStr="",txtRate= "0";
            // itemFmt is "2" when fmtStr is "{0:0.00}" and "3" otherwise. It is spliced into the
            // queries as @pDc.
            string itemFmt = fmtStr == "{0:0.00}" ? "2" : "3";
            string finYearBegan = (CModule.beginFinYear.Year).ToString().Substring(2, 2) + (CModule.beginFinYear.AddYears(1).Year).ToString().Substring(2, 2); ;
            string bhMust = "";
            DataRow rw = null;
            SqlDataReader reader;
            int ci, gridWidth;
           
            // txtPartNo.Tag starts at "0". It may then receive the cess rate read below, and it is
            // forced back to "0" when btnOK.Tag is "0".
            txtPartNo.Tag = "0";

            // g1.Tag "C" sorts the group query by im.itemId; anything else sorts by im.item. The
            // part-number query does not use it.
            string newItem = g1.Tag.ToString().Equals("C") ? "im.itemId" : "im.item";

            // Nothing happens until formLoaded is true, and then only when a group is chosen or
            // the part number is not blank.
            if (formLoaded)
            {
                if (!cmbItemGroup.Text.Equals("-Select One-") || !txtPartNo.Text.Trim().Equals(""))
                {
                    try
                    {
                        clearControls(true,false);

                        //**************get data for grid
                        if ((sender as TextBox) == txtPartNo)
                        {
                            // Single quotes in the part number are doubled before it is spliced
                            // into the condition.
                            bhMust = DbModule.getSingleFieldT("itemsgroup ig join itemsMaster im ON ig.igId=im.igId JOIN itemsSub ib ON im.prodId=ib.prodId", "bhMust", "ib.partNo='" + txtPartNo.Text.Trim().Replace("'", "''") + "'");

                            // Resolves @pLocationId from the location name, then splits stock into
                            // packs and remainder. With opStockA 25 and ruRatio 10, Op Stock is 2
                            // and Sub is 25-20 = 5, and current stock shows as "2/5" in the same
                            // way. The left join on itemsStock keeps items that have no stock row
                            // at this location. cess is the latest rate with wef on or before the
                            // system date.
                            sqlStr = "declare @pDc tinyint;" +
                                    "set @pDc=" + itemFmt + "; " +
                                    "declare @pLocationId smallint;" +
                                    "set @pLocationId =(select locationId from locationMaster where location=@pLocation) " +
                                    "sELECT 0 'S#', im.prodId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId,item," +
                                    "case when sl.shelfLocation IS NULL THEN '' ELSE sl.shelfLocation END 'shelfLocation', " +
                                    "case " +
                                    "WHEN case when ok.opStockA is null then 0 else ok.opStockA end is null THEN 0 " +
                                    "ELSE case " +
                                    "when im.ruRatio=1 then " +
                                    "case when ok.opStockA is null then 0 else ok.opStockA end " +
                                    "else " +
                                    "convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) " +
                                    "end " +
                                    "END 'Op Stock', " +
                                    "case " +
                                    "when im.ruRatio=1 then " +
                                    "0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Sub'," +
                                    "0 'Value', " +
                                    "(ik.reOrder/im.ruRatio) 'Reorder',pu.unit 'P/Unit',im.ruRatio 'Pack',ru.unit 'R/Unit',ib.partNo 'MIC/Part No', " +

                                    "case " +
                                    "WHEN im.ruRatio=1 then convert(varchar,ik.stockA) " +
                                    "ELSE " +
                                    "convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +  convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'Cur Stock'," +

                                    "case when cs.rate is null then 0 else cs.rate end 'cess' " +

                                "FROM itemsMaster im " +
                                "join itemsSub ib ON im.prodId=ib.prodId " +
                                "join itemsGroup ig ON im.igId=ig.igId " +
                                "join units pu ON im.unitId=pu.unitId " +
                                "join units ru ON ib.unitId=ru.unitId " +
                                "LEFT JOIN " +
                                "(select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<='" + CModule.yyyymmdd(CModule.systemDate.ToShortDateString()) + "' group by igId))" +
                                "cs on im.igId=cs.igId "+
                                "LEFT JOIN itemsStock ik ON " +
                                    "im.prodId=ik.prodId and ik.locationId=@pLocationId " +
                                "LEFT JOIN itemsOpStock ok ON " +
                                    "im.prodId=ok.prodId and ok.locationId=@pLocationId and ok.finyear="+finYearBegan+ " " +
                                "LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                                "WHERE ib.partNo=@pPartNo";
                        }
                        else
                        {
                            bhMust = DbModule.getSingleFieldT("itemsgroup", "bhMust", "itemGroup='"+ cmbItemGroup.Text.Replace("'", "''")+"'");

                            // Unlike the part-number query, this one joins itemsStock with an
                            // inner join, so items without a stock row at the chosen location are
                            // left out. It has no cess column and is sorted by newItem.
                            sqlStr = "declare @pDc tinyint;" +
                                    "set @pDc=" + itemFmt + "; " +
                                    "declare @pLocationId smallint;" +
                                    "set @pLocationId =(select locationId from locationMaster where location=@pLocation) " +
                                    "sELECT 0 'S#', im.prodId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId,item," +
                                    "case when sl.shelfLocation IS NULL THEN '' ELSE sl.shelfLocation END 'shelfLocation', " +
                                    "case " +
                                    "WHEN case when ok.opStockA is null then 0 else ok.opStockA end is null THEN 0 " +
                                    "ELSE case " +
                                    "when im.ruRatio=1 then " +
                                    "case when ok.opStockA is null then 0 else ok.opStockA end " +
                                    "else " +
                                    "convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) " +
                                    "end " +
                                    "END 'Op Stock', " +
                                    "case " +
                                    "when im.ruRatio=1 then " +
                                    "0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Sub'," +
                                    "0 'Value', " +
                                    "(ik.reOrder/im.ruRatio) 'Reorder',pu.unit 'P/Unit',im.ruRatio 'Pack',ru.unit 'R/Unit',ib.partNo 'MIC/Part No', " +

                                    "case " +
                                    "WHEN im.ruRatio=1 then convert(varchar,ik.stockA) " +
                                    "ELSE " +
                                    "convert(varchar,convert(int,ik.stockA/im.ruRatio))+'/'+convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'Cur Stock' "+

                            "FROM itemsMaster im " +
                            "join itemsSub ib ON im.prodId=ib.prodId " +
                            "INNER join itemsGroup ig ON im.igId=ig.igId " +
                            "INNER join units pu ON im.unitId=pu.unitId " +
                            "INNER join units ru ON ib.unitId=ru.unitId " +
                            "JOIN itemsStock ik ON " +
                                "im.prodId=ik.prodId and ik.locationId=@pLocationId " +
                            "LEFT JOIN itemsOpStock ok ON " +
                                "im.prodId=ok.prodId and ok.locationId=@pLocationId and ok.finyear=" + finYearBegan + " " +
                            "LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                            "WHERE ig.itemGroup=@pItemGroup "+
                            "ORDER BY " + newItem;

                        }

                        cmdT.CommandText = sqlStr;
                        cmdT.Parameters.Clear();
                        // All three parameters are supplied whichever query runs. Each query text
                        // uses @pLocation plus either @pPartNo or @pItemGroup.
                        cmdT.Parameters.AddWithValue("@pLocation", cmbLocation.Text);
                        cmdT.Parameters.AddWithValue("@pPartNo", txtPartNo.Text.Trim());
                        cmdT.Parameters.AddWithValue("@pItemGroup", cmbItemGroup.Text);
                        mySqlDataAdapter.SelectCommand = cmdT;
                        mySqlDataAdapter.Fill(myDataSet);
                        // The parameters are cleared so that cmdT can run the rate query below,
                        // which splices its values into the text.
                        cmdT.Parameters.Clear();
                        g1.DataSource = myDataSet.Tables[0];
                        mySqlDataAdapter.Dispose();

                        //********************set grid column widths
                        g1.Columns[pih].Visible = false;
                        g1.Columns[igh].Visible = false;
                        lblItemName.Text = "Product Name";

                        // Rates are read only when rows came back, using the group id of the first
                        // row.
                        if (myDataSet.Tables[0].Rows.Count > 0)
                        {
                            rw = myDataSet.Tables[0].Rows[0];
                            igIdStr = rw["igId"].ToString();

                            // Returns up to two rows tagged "cs" (the latest cess rate) and "tx"
                            // (the latest salesTax), each limited to wef on or before the system
                            // date.
                            sqlStr = "select 'cs' 'ftype',convert(varchar,cs.rate) 'fentry' from (select top 1 rate from itemCessRate cs join itemsGroup ig on cs.igId=ig.igId where ig.igId=" + igIdStr + " and wef<='" + CModule.yyyymmdd(CModule.systemDate.ToShortDateString()) + "' order by wef desc) cs "+
                                    "UNION " +
                                    "select 'tx' 'ftype',convert(varchar,sw.fentry) 'fentry' from itemsGroup ig left join (select top 1 sw.igId, convert(varchar," +
                                    "salesTax) 'fentry' from schedulesWef sw join schedules s on sw.scheduleId=s.scheduleId join itemsGroup ig on ig.igId=sw.igId where sw.wef<='" + CModule.yyyymmdd(CModule.systemDate.ToShortDateString()) + "' " +
                                    "and ig.igId=" + igIdStr + " order by wef desc)sw on ig.igId=sw.igId where ig.igId=" + igIdStr;

                            cmdT.CommandText = sqlStr;
                            reader = cmdT.ExecuteReader();
                            mainPgbar.Value = 125;
                            while (reader.Read())
                            {
                                // The "tx" value goes into txtRate, which appears in the label and
                                // is stored in txtItemName.Tag. The "cs" value goes into
                                // txtPartNo.Tag.
                                if (reader[0].ToString().Equals("tx"))
                                {
                                    txtRate = reader[1].ToString();
                                }
                                else if(reader[0].ToString().Equals("cs"))
                                {
                                    txtPartNo.Tag = reader[1].ToString();
                                }
                            }
                            reader.Close();
                            txtItemName.Tag = txtRate;
                            lblItemName.Text = "Product Name [Tx:" + txtRate + "%]";

                        }

                        g1.Columns[sl].HeaderText = "S#";
                        g1.Columns[ic].HeaderText = "Code";
                        g1.Columns[im].HeaderText = "Product Name";
                        g1.Columns[shl].HeaderText = "Rack No";
                        g1.Columns[os].HeaderText = "Op Stock";
                        g1.Columns[sb].HeaderText = "Sub";
                        g1.Columns[va].HeaderText = "Value";
                        g1.Columns[ro].HeaderText = "Reorder";

                        // When btnOK.Tag is "0", the cess value just read is discarded.
                        txtPartNo.Tag = btnOK.Tag.ToString().Equals("0") ? "0" : txtPartNo.Tag.ToString();

                        // Widths are percentages of g1's width. For example, a width of 1000 gives
                        // S# 40, Code 80 and the name column 200.
                        gridWidth = g1.Width;
                        g1.Columns[sl].Width = gridWidth * 4 / 100;
                        g1.Columns[ic].Width = gridWidth * 8 / 100;
                        g1.Columns[im].Width = gridWidth * 20 / 100;
                        g1.Columns[shl].Width = gridWidth * 10 / 100; 
                        g1.Columns[os].Width = gridWidth * 10 / 100;
                        g1.Columns[sb].Width = gridWidth * 7 / 100;
                        g1.Columns[va].Width = gridWidth * 9 / 100;
                        g1.Columns[ro].Width = gridWidth * 7 / 100;
                        g1.Columns[pu].Width = gridWidth * 9 / 100;
                        g1.Columns[ruh].Width = gridWidth * 8 / 100;
                        g1.Columns[ru].Width = gridWidth * 9 / 100;

                        
                        g1.Columns[os].DefaultCellStyle.Alignment= DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[sb].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[va].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[ro].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[ruh].DefaultCellStyle.Alignment= DataGridViewContentAlignment.MiddleCenter;

                        
                        // Numbers the rows from 1 in the sl column, skipping the last row.
                        for (ci = 0; ci < g1.RowCount - 1; ci++)
                        {
                            g1.Rows[ci].Cells[sl].Value = (ci + 1).ToString();
                        }
                        // gridLoaded is set before the first cell is selected and g1_CellClick is
                        // called for row 0, column 0.
                        gridLoaded = true;
                        g1.CurrentCell = g1.Rows[0].Cells[0];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(0,0));

                        // Only the exact value "N" disables tabBottom2 and shows the notice. Any
                        // other value, including an empty one, enables the tab.
                        if (bhMust == "N")
                        {
                            lblLogOn.Text = "Batch No not Required. So, use Opening Stock Page";
                            lblClose.Visible = true;
                            lblLogOn.Visible = true;
                            tabBottom2.Enabled = false;
                            lblHelp1.Visible = false;
                        }
                        else
                        {
                            lblLogOn.Visible = false;
                            tabBottom2.Enabled = true;
                            lblHelp1.Visible = true;
                        }

                    }
                    catch (Exception ex) { }
                }
            }
        }
    }
}
