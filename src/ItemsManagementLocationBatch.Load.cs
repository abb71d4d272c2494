/*
 * Sets up the batch-management form when it loads. It prepares stored-procedure commands on the
 * shared DbModule.con connection and reads registry settings into fields and into the Text or Tag
 * of controls. It then fills the commodity, location and shelf lists and sizes or hides the g2
 * grid columns so they match the bottom input strip. Substrings of the form's own Tag choose a
 * mode ("opStock", "manage" or "rateChange") that decides which buttons and fields are usable. It
 * ends by declaring the parameters of cmdBhNos and cmdMfg for other methods to fill in, styling
 * the grids, and setting formLoaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
        /// <summary>
        /// The order of steps matters: the registry loop stores settings in control Tags, and the
        /// layout code below reads those Tags. A setting that is missing leaves its Tag as the
        /// designer set it.
        /// </summary>
        private void Items_ManageMent_Load(object sender, EventArgs e)
        {
            // Defaults to false, so if no medicalStore row is read, the example labels are hidden
            // near the end of the method.
            bool medicalStore = false;
            // None of these commands opens the connection. ExecuteReader and ExecuteNonQuery need
            // DbModule.con to be open already, otherwise they throw, and the catch further down
            // swallows the error.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdBhNos = new SqlCommand();
            cmdBhNos.Connection = DbModule.con;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdMfg = new SqlCommand();
            cmdMfg.Connection = DbModule.con;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            // cmdT keeps the default CommandType.Text because it runs an inline select rather than
            // a procedure.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // Declared outside the try so the finally can close whichever reader is still open if
            // an exception stops a read loop.
            SqlDataReader dr = null;
            try
            {
                // Looks up a progress bar on MainForm's status strip by position. If the form or
                // strip is not found, the exception is ignored and mainPgbar keeps its earlier
                // value.
                Form F = Application.OpenForms["MainForm"];
                StatusStrip sS = (StatusStrip)F.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sS.Items[3];
            }
            catch (Exception)
            {
            }
            // The bar runs from 0 to 200. It is set to 25 before the settings query and to 100
            // once the reader opens.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                try
                {
                    // Each row is read as a key in column 0 and a value in column 1.
                    cmdT.CommandText = "select * from registryTable where fentry in('paisaHas2DigitsOnly','HideItemControls','cessInProductPage','medicalStore','showBatchWithStock','wholeSalesDealer','dfCommodityId','showBatchExpiredB4Month','catalogCodeName','retailSalesDealer','osbalancecutoffdate','showRate34InBatchPage','showFreshInBatchPage','mrp2CustRate','updateRate1FromRate2','setMrpWrate2','prStockRateCapion','itemOrderBy')";
                    dr = cmdT.ExecuteReader(); mainPgbar.Value = 100;
                    while (dr.Read())
                    {
                        // Each row matches at most one key, and continue skips the remaining
                        // tests. A value of "1" gives a two-decimal format and anything else gives
                        // three. fmtStr later also sets @pDc to 2 or 3.
                        if (dr[0].ToString().Equals("paisaHas2DigitsOnly")) { fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}"; continue; }
                        if (dr[0].ToString().Equals("HideItemControls")) { hideItemControls = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("medicalStore")) { medicalStore = dr[1].ToString() == "1"; continue; }
                        // The settings are kept as strings in control Tags. They are read back
                        // below: cmbCommodity.Tag for the default commodity, txtFreshOsA, txtSp1
                        // and txtSp1W Tags for the layout, and lblCategoryEg.Tag for the caption.
                        if (dr[0].ToString().Equals("dfCommodityId")) { cmbCommodity.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("showBatchExpiredB4Month")) { txtExpired.Text = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("showBatchWithStock")) { txtMinStock.Text = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("retailSalesDealer")) { txtSp1.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("wholeSalesDealer")) { txtSp1W.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("showRate34InBatchPage")) { txtSp3W.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("showFreshInBatchPage")) { txtFreshOsA.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("batchCaption")) { lblBh.Text = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("setMrpWrate2")) { txtSp2W.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("mrp2CustRate")) { lblMrp.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("prStockRateCapion")) { lblPurRate.Text = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("updateRate1FromRate2")) { chkUpdateRate1FromRate2.Checked = dr[1].ToString() == "1"; continue; }
                        // This key alone is lowercased before the comparison. Every other key must
                        // match exactly.
                        if (dr[0].ToString().ToLower().Equals("osbalancecutoffdate")) { lblOpeningBalDate.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("itemOrderBy")) { g1.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("cessInProductPage")) { btnOK.Tag = dr[1].ToString(); continue; }
                        if (dr[0].ToString().Equals("catalogCodeName")) { lblCategoryEg.Tag = dr[1].ToString(); continue; }
                    }
                    dr.Close();
                    // The caption starts at the financial-year start. It switches to the cutoff
                    // date only when that date is at least one whole day later. For example, a
                    // cutoff 14 days after the year start gives TS.Days = 14, so the cutoff is
                    // shown. A cutoff on the same day or earlier keeps the year start. If the Tag
                    // is not a parseable date, DateTime.Parse throws and the catch at 231 skips
                    // the rest of this block, including every list fill.
                    lblOpeningBalDate.Text = "Op/Stock on " + CModule.beginFinYear.ToShortDateString();
                    TimeSpan TS = DateTime.Parse(lblOpeningBalDate.Tag.ToString()) - CModule.beginFinYear;
                    if (TS.Days > 0) { lblOpeningBalDate.Text = "Op/Stock on " + DateTime.Parse(lblOpeningBalDate.Tag.ToString()).ToShortDateString(); }
                    // A write procedure scoped to the login location runs before any list is
                    // loaded. Its row count is not checked.
                    cmdW.CommandText = "delete_NA_batch_where_valid_batch_exits_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                    // Commodities with @pInventory = "Y" go into both combos. "-Select One-" is
                    // added last and selected, so it acts as the placeholder.
                    cmdR.CommandText = "select_commodities_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read()) { cmbCommodity.Items.Add(dr["commodity"].ToString()); cmbCommodity6.Items.Add(dr["commodity"].ToString()); }
                    dr.Close(); cmbCommodity.Items.Add("-Select One-"); cmbCommodity.Text = "-Select One-";
                    cmbCommodity6.Items.Add("-Select One-"); cmbCommodity6.Text = "-Select One-";

                    // All locations are listed without a filter. Which one is shown is decided
                    // further down from loginLocationId.
                    cmdR.CommandText = "select_locationMaster_all";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read()) { cmbLocation.Items.Add(dr["location"].ToString()); }
                    dr.Close();

                    // Only shelves of the login location are listed. The same placeholder is
                    // appended and selected afterwards.
                    cmdR.CommandText = "select_shelflocation_on_locationid";
                    cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read()) { cmbRackNo.Items.Add(dr["shelfLocation"].ToString()); }
                    dr.Close();
                    cmbRackNo.Items.Add("-Select One-");
                    cmbRackNo.Text = "-Select One-";
                    // resolutionFactor is a percentage: 100 plus columResolutionOffset. Each grid
                    // column width is the matching input box's width scaled by it, plus cOffset.
                    // For example, an offset of 10, a box 40 wide and cOffset 2 give 40 × 110 /
                    // 100 = 44, then 46. Convert.ToInt16 rounds halves to even. A missing or
                    // non-numeric setting makes a Parse throw, and the catch at 214 leaves the
                    // grid as designed.
                    float resolutionFactor;
                    try
                    {
                        resolutionFactor = 100 + float.Parse(ConfigurationManager.AppSettings["columResolutionOffset"]);
                        txtColumnOffset.Text = ConfigurationManager.AppSettings["prescriptionReportTo"].Substring(0, 1);
                        // Setting ColumnCount to mfh + 1 makes mfh the last column. The six hidden
                        // columns keep values in the row that are not displayed.
                        g2.RowCount = 2; g2.ColumnCount = mfh + 1;
                        // cOffset comes from the first character of prescriptionReportTo, so it is
                        // only ever one digit.
                        int cOffset = int.Parse(txtColumnOffset.Text);
                        g2.Columns[bih].Visible = false; g2.Columns[mfp].Visible = false; g2.Columns[vl].Visible = false; g2.Columns[mfh].Visible = false; g2.Columns[bhp].Visible = false; g2.Columns[bhh].Visible = false;

                        // This scaled width is replaced by the plain btnPlus.Width further down.
                        g2.RowHeadersWidth = Convert.ToInt16(btnPlus.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[sl2].Width = Convert.ToInt16(txtSl.Width * resolutionFactor / 100) + cOffset;

                        // A grid column c matches tabBottom column c + 1. Setting that column
                        // style to absolute width 0 and hiding grid column c removes a field from
                        // both the input strip and the grid. Here a showFreshInBatchPage value of
                        // "0" drops the fresh-stock field.
                        if (txtFreshOsA.Tag.ToString().Equals("0"))
                        {
                            tabBottom.ColumnStyles[osf + 1].SizeType = SizeType.Absolute;
                            tabBottom.ColumnStyles[osf + 1].Width = 0;
                            g2.Columns[osf].Visible = false;
                            txtFreshOsA.Visible = false; lblFreshOsA.Visible = false;
                            tabBottom.Controls.Remove(txtFreshOsA); tabBottom.Controls.Remove(lblFreshOsA);
                        }


                        // Outside opStock mode, the opening-stock (os2) and sb2 fields are
                        // removed. With showFreshInBatchPage set to "1", the fresh column osf and
                        // txtOpStockSub go as well, so outside this mode osf is hidden for both
                        // "0" and "1".
                        if (!this.Tag.ToString().Contains("opStock"))
                        {
                            lblOpStockA.Visible = false; txtOpStockA.Visible = false;
                            tabBottom.Controls.Remove(txtOpStockA); tabBottom.Controls.Remove(lblOpStockA);

                            tabBottom.ColumnStyles[os2 + 1].SizeType = SizeType.Absolute;
                            tabBottom.ColumnStyles[os2 + 1].Width = 0;
                            g2.Columns[os2].Visible = false; lblFreshOsA.Visible = false; txtFreshOsA.Visible = false;
                            tabBottom.Controls.Remove(txtFreshOsA); tabBottom.Controls.Remove(lblFreshOsA);

                            tabBottom.ColumnStyles[sb2 + 1].SizeType = SizeType.Absolute; tabBottom.ColumnStyles[sb2 + 1].Width = 0;
                            g2.Columns[sb2].Visible = false;
                            if (txtFreshOsA.Tag.ToString().Equals("1"))
                            {
                                lblOpStockSub.Visible = false; txtOpStockSub.Visible = false;
                                tabBottom.Controls.Remove(txtOpStockSub); tabBottom.Controls.Remove(lblOpStockSub);
                                tabBottom.ColumnStyles[osf + 1].SizeType = SizeType.Absolute; tabBottom.ColumnStyles[osf + 1].Width = 0;
                                g2.Columns[osf].Visible = false;
                            }
                        }


                        // Three rate layouts depend on the wholesale and retail flags. When both
                        // are "1", wholesale rates 1–2 and retail rates 1–2 are shown, with txtSp1
                        // and txtSp2 moved into the table cells freed by txtSp3W and txtSp4W. When
                        // only wholesale is "1", spw..spw4 are shown. When only retail is "1", the
                        // retail boxes take the wholesale cells. When neither is "1", nothing
                        // changes. The loops assume sp..sp4 and spw..spw4 are consecutive indexes.
                        if (txtSp1W.Tag.ToString().Equals("1") && txtSp1.Tag.ToString().Equals("1"))
                        {
                            g2.Columns[mwp].Width = Convert.ToInt16(txtMwp.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[mrp].Width = Convert.ToInt16(txtMrp.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw].Width = Convert.ToInt16(txtSp1W.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw2].Width = Convert.ToInt16(txtSp2W.Width * resolutionFactor / 100) + cOffset;
                            txtSp3W.Visible = false; txtSp4W.Visible = false; lblRate3.Text = "R/Rate1"; lblRate4.Text = "Net Rate[R]";

                            tabBottom.Controls.Remove(txtSp3W);
                            tabBottom.Controls.Remove(txtSp4W);
                            // TableLayoutPanel.Controls.Add with a column and row places txtSp1 in
                            // row 1 of that column.
                            tabBottom.Controls.Add(txtSp1, spw3 + 1, 1);
                            tabBottom.Controls.Add(txtSp2, spw4 + 1, 1);

                            g2.Columns[sp].Width = Convert.ToInt16(txtSp1.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[sp2].Width = Convert.ToInt16(txtSp2.Width * resolutionFactor / 100) + cOffset;
                            // A hidden column is also set to width 0, so it takes no space even if
                            // it is made visible again elsewhere.
                            for (int i = spw3; i <= spw4; i++)
                            { g2.Columns[i].Width = 0; g2.Columns[i].Visible = false; }
                            for (int i = sp3; i <= sp4; i++)
                            { g2.Columns[i].Width = 0; g2.Columns[i].Visible = false; }
                        }
                        else if (txtSp1W.Tag.ToString().Equals("1"))
                        {
                            g2.Columns[mwp].Width = Convert.ToInt16(txtMwp.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[mrp].Width = Convert.ToInt16(txtMrp.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw].Width = Convert.ToInt16(txtSp1W.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw2].Width = Convert.ToInt16(txtSp2W.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw3].Width = Convert.ToInt16(txtSp3W.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[spw4].Width = Convert.ToInt16(txtSp4W.Width * resolutionFactor / 100) + cOffset;
                            // Only wholesale: every retail column from sp to sp4 is collapsed.
                            for (int i = sp; i <= sp4; i++)
                            { g2.Columns[i].Width = 0; g2.Columns[i].Visible = false; }
                        }
                        else if (txtSp1.Tag.ToString().Equals("1"))
                        {
                            txtSp1W.Visible = false; txtSp2W.Visible = false; txtSp3W.Visible = false; txtSp4W.Visible = false;
                            lblRate.Text = "R/Rate1"; lblRate2.Text = "R/Rate2"; lblRate3.Text = "R/Rate3"; lblRate4.Text = "R/Rate4";
                            // Retail-only: the mwp field is removed from the strip and the grid,
                            // and the retail boxes fill the four wholesale cells.
                            tabBottom.Controls.Remove(txtMwp); tabBottom.Controls.Remove(lblMwp); txtMwp.Visible = false; lblMwp.Visible = false;
                            tabBottom.ColumnStyles[mwp + 1].SizeType = SizeType.Absolute; tabBottom.ColumnStyles[mwp + 1].Width = 0;
                            g2.Columns[mwp].Visible = false;
                            tabBottom.Controls.Remove(txtSp1W);
                            tabBottom.Controls.Remove(txtSp2W);
                            tabBottom.Controls.Remove(txtSp3W);
                            tabBottom.Controls.Remove(txtSp4W);
                            tabBottom.Controls.Add(txtSp1, spw + 1, 1);
                            tabBottom.Controls.Add(txtSp2, spw2 + 1, 1);
                            tabBottom.Controls.Add(txtSp3, spw3 + 1, 1);
                            tabBottom.Controls.Add(txtSp4, spw4 + 1, 1);
                            g2.Columns[mrp].Width = Convert.ToInt16(txtMrp.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[sp].Width = Convert.ToInt16(txtSp1.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[sp2].Width = Convert.ToInt16(txtSp2.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[sp3].Width = Convert.ToInt16(txtSp3.Width * resolutionFactor / 100) + cOffset;
                            g2.Columns[sp4].Width = Convert.ToInt16(txtSp4.Width * resolutionFactor / 100) + cOffset;
                            // Every wholesale column is collapsed, leaving only the retail ones.
                            for (int i = spw; i <= spw4; i++)
                            { g2.Columns[i].Width = 0; g2.Columns[i].Visible = false; }
                        }

                        // Every column, hidden ones included, is centred.
                        for (int i = 0; i < g2.ColumnCount; i++) { g2.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
                        // Both grids get the unscaled button width, overriding the earlier scaled
                        // row header.
                        g1.RowHeadersWidth = btnPlus.Width;
                        g2.RowHeadersWidth = btnPlus.Width;
                        // These widths are set after the branches and hold in every layout. mrp is
                        // set again here with the same formula.
                        g2.Columns[bh].Width = Convert.ToInt16(txtBh.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[mf].Width = Convert.ToInt16(txtMfg.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[os2].Width = Convert.ToInt16(txtOpStockA.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[osf].Width = Convert.ToInt16(txtFreshOsA.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[sb2].Width = Convert.ToInt16(txtOpStockSub.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[csk].Width = Convert.ToInt16(txtCurStockA.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[mrp].Width = Convert.ToInt16(txtMrp.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[ey].Width = Convert.ToInt16(txtEy.Width * resolutionFactor / 100) + cOffset;
                        g2.Columns[atv].Width = Convert.ToInt16(txtActive.Width * resolutionFactor / 100) + cOffset;
                    }
                    catch (Exception) { }

                    // A login location above 0 fixes the combo to that location and locks it.
                    // Otherwise location 1 is shown and left editable.
                    if (DbModule.loginLocationId > 0)
                    {
                        cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                        cmbLocation.Enabled = false;
                    }
                    else
                    {
                        cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=1");
                    }
                    // This runs before makerList is bound near the end as txtMfg's autocomplete
                    // source.
                    fillMakerList();
                    // The default commodity id from dfCommodityId is added to the condition. A
                    // result of "0" counts as not found and shows the placeholder.
                    string S = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + cmbCommodity.Tag.ToString());
                    // formLoaded is true only around this assignment and then goes back to false
                    // until the last line of the method.
                    formLoaded = true;
                    cmbCommodity.Text = S == "0" ? "-Select One-" : S;
                    formLoaded = false;
                }
                catch (Exception) { }
            }
            finally { if (dr != null) dr.Close(); }
            // The mode is the first of "opStock", "manage" or "rateChange" found in the form Tag.
            // Any other Tag keeps the designer defaults. A null Tag throws here, outside any try.
            if (this.Tag.ToString().Contains("opStock")) { btnOK.Visible = true; btnBatchMaster.Visible = false; }
            else if (this.Tag.ToString().Contains("manage"))
            {
                btnOK.Visible = false; btnChangeBatchNo.Visible = true;
                btnRemoveBatchNo.Visible = true;
                // In manage mode the change button takes OK's cell (0, 0) in tabBottom2 and fills
                // it. Stock and rack stay read-only.
                tabBottom2.Controls.Remove(btnOK);
                tabBottom2.Controls.Add(btnChangeBatchNo, 0, 0); btnChangeBatchNo.Dock = DockStyle.Fill;

                txtOpStockA.Enabled = false; txtOpStockSub.Enabled = false;
                cmbRackNo.Enabled = false;

                lblHelp2.Text = "1.Click S#, Change Batch#/Expiry/Op Stock/MRP/Rates [in Retail/Wholesale]  2.Finally Click, Change";
            }
            else if (this.Tag.ToString().Contains("rateChange"))
            {
                // Rate-change mode locks stock, batch number and expiry, so only rates can be
                // edited.
                txtOpStockA.Enabled = false; txtOpStockSub.Enabled = false;
                txtBh.Enabled = false; txtEy.Enabled = false;
            }


            // When the store is not medical, the example labels are hidden and the category
            // caption is built from catalogCodeName.
            if (medicalStore == false) { lblCommodityEg.Visible = false; lblProductNameEg.Visible = false; lblCategoryEg.Text = lblCategoryEg.Tag.ToString() + " -> [eK]"; }

            // The parameters are declared once here for later runs. @pProdId, @pCutOffDate and
            // @pRtp get no value, so the code that runs the procedure must set them each time.
            // @pMinStock is fixed at 0.
            cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
            cmdBhNos.Parameters.Clear();
            cmdBhNos.Parameters.Add("@pProdId", SqlDbType.Int);
            cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
            cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdBhNos.Parameters.Add("@pMinStock", SqlDbType.Int).Value = 0;
            cmdBhNos.Parameters.Add("@pRtp", SqlDbType.TinyInt);
            // Places the maker list under txtMfg with their right edges aligned. For example,
            // txtMfg at 300 and 100 wide with a list 260 wide gives Left = 140.
            lvwMfg.Top = txtMfg.Top + txtMfg.Height;
            lvwMfg.Left = txtMfg.Left - lvwMfg.Width + txtMfg.Width;
            lvwMfg.ForeColor = Color.Blue;
            lvwMfg.GridLines = true;
            lvwMfg.Visible = false;
            lvwMfg.Columns.Add("Code", 80, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("Mfg Co", 180, HorizontalAlignment.Left);
            // A zero-width column keeps MakerId readable from items without showing it.
            lvwMfg.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            cmdMfg.CommandText = "get_mfg_details_on_code_like";
            cmdMfg.Parameters.Clear();
            // @pCode gets its value at each lookup. Upper casing makes typed codes match the code
            // text as uppercase.
            cmdMfg.Parameters.Add("@pCode", SqlDbType.VarChar);
            txtMfg.CharacterCasing = CharacterCasing.Upper;
            // g1, g2 and g6 share the form's background, alternating Bisque and Beige rows, and an
            // orange selection.
            g1.BackgroundColor = BackColor;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.BackgroundColor = BackColor;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
            // g2 has no column headers.
            g2.ColumnHeadersVisible = false;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            g6.BackgroundColor = BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            lblHelp1.Text = "Step 1. Select Group Name && Category Name [OR type Catalog Code/Part No Directly]   2. Click S# below, to Change Batch#/Expiry/Stock Etc";

            // A login location of 0 disables the bottom panel and g1 and shows the logon notice
            // and the close button instead.
            if (DbModule.loginLocationId.Equals(0))
            {
                tabBottom2.Enabled = false; g1.Enabled = false;
                lblLogOn.Visible = true; btnclose.Visible = true;
            }
            else
            {
                lblLogOn.Visible = false; btnclose.Visible = false;
            }
            // Suggestions for txtMfg come from makerList, prepared earlier in this method.
            txtMfg.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtMfg.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtMfg.AutoCompleteCustomSource = makerList;
            try
            {
                // The background image file is chosen by DbModule.rensalin. A missing file is
                // ignored.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { }
            // formLoaded becomes true only at the very end, after every list and layout is set.
            g1Clicked = false;
            formLoaded = true;
        }
    }
}
