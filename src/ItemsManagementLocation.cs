/*
 * Maintains the products of one category at the login location. Load points two commands at the
 * shared connection and fills the commodity and unit lists. Choosing a commodity lists its
 * categories, and choosing a category runs showItems, which loads the category id, its tax, the
 * product grid and the next free code. Clicking a grid row copies that product into the boxes and
 * switches to edit mode through clickedId. Add and Edit share one handler: it checks the input and
 * the code, then runs three stored procedures in one transaction on cmdW. Remove runs one delete
 * procedure with no transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The product master: the products of a category (itemsMaster, their rates in itemsSub and
    /// their stock row at the login location in itemsStock), each with its code within the
    /// category, name, pack and retail units, pack ratio, purchase rate, MRP, sale rate, HSN code
    /// and reorder level; the category's tax is shown. Add, edit and remove a product.
    /// PurchasesOrder opens it with ShowDialog and the menu as an MDI child.
    /// </summary>
    public partial class ItemsManagementLocation : Form
    {
        /// <summary>
        /// Runs reads: the list fills, the lookups and the grid query.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// Runs the writes; Add and Edit attach their transaction to it.
        /// </summary>
        SqlCommand cmdW;
        /// <summary>
        /// prodId of the last clicked row. 0 means a new product is being entered, and clearAll
        /// sets it back to 0.
        /// </summary>
        int clickedId;
        /// <summary>
        /// The category id as text. "0" means no category was found, and Add refuses to save in
        /// that case.
        /// </summary>
        string igId = "0";
        /// <summary>
        /// Keeps the combo handlers from running until Load has built the commands and filled the
        /// lists.
        /// </summary>
        bool formLoaded;

        public ItemsManagementLocation()
        {
            InitializeComponent();
        }

        private void ItemsManagementLocation_Load(object sender, EventArgs e)
        {
            // Both commands use DbModule.con, so that connection must already be open, and only
            // one reader can be open on it at a time.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            txtItemName.CharacterCasing = CharacterCasing.Upper;
            // Users cannot edit grid cells directly; changes are made in the boxes and saved with
            // Add or Edit.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            try
            {
                // If this fails, the message is shown but the form still opens and formLoaded is
                // still set.
                fillCombo(cmbCommodity, "select commodity from commodities order by commodity", null);
                fillUnits();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            formLoaded = true;
            // Starts the form in add mode with the default values.
            clearAll();
        }

        /// <summary>Fills a list with "-Select One-" and the first column of the query.</summary>
        private void fillCombo(ComboBox cmb, string sql, string commodity)
        {
            cmdR.CommandType = CommandType.Text;
            cmdR.CommandText = sql;
            cmdR.Parameters.Clear();
            // The parameter is added only when a commodity is passed, and the clear above removes
            // any parameters left from earlier queries.
            if (commodity != null) cmdR.Parameters.AddWithValue("@pCommodity", commodity);
            cmb.Items.Clear();
            cmb.Items.Add("-Select One-");
            // The reader must be closed before cmdR is used again on the same connection.
            SqlDataReader dr = cmdR.ExecuteReader();
            while (dr.Read())
                cmb.Items.Add(dr[0].ToString());
            dr.Close();
            cmb.Text = "-Select One-";
        }

        private void fillUnits()
        {
            fillCombo(cmbUnit, "select unit from units order by unit", null);
            cmbRUnit.Items.Clear();
            // Copies the pack-unit list, placeholder included, so both unit lists match and need
            // only one query.
            foreach (object o in cmbUnit.Items) cmbRUnit.Items.Add(o);
            cmbRUnit.Text = "-Select One-";
        }

        private void cmbCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formLoaded) return;
            try
            {
                // Choosing the placeholder matches no commodity, so the category list holds only
                // "-Select One-".
                fillCombo(cmbItemGroup, "select ig.itemGroup from itemsGroup ig join commodities c on ig.cyId=c.cyId where c.commodity=@pCommodity order by ig.itemGroup", cmbCommodity.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formLoaded) return;
            // Clears first so a clickedId from the previous category is not carried into the new
            // one.
            clearAll();
            showItems();
        }

        private void showItems()
        {
            SqlDataAdapter adapS = new SqlDataAdapter();
            DataSet dS = new DataSet();
            // Reset before the lookups, so if one fails Add stays blocked.
            igId = "0";
            lblTax.Text = "Tax [%]:";
            try
            {
                cmdR.CommandType = CommandType.Text;
                cmdR.Parameters.Clear();
                cmdR.Parameters.AddWithValue("@pItemGroup", cmbItemGroup.Text);
                // Both parameters are set once and reused by the four queries below. Only the grid
                // query uses @pLocationId.
                cmdR.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                cmdR.CommandText = "select igId from itemsGroup where itemGroup=@pItemGroup";
                object o = cmdR.ExecuteScalar();
                // ExecuteScalar returns null when the category name has no row.
                igId = o == null ? "0" : o.ToString();
                // The category's tax: its latest schedule in force.
                cmdR.CommandText = "select top 1 s.salesTax from schedulesWef sw join schedules s on sw.scheduleId=s.scheduleId join itemsGroup ig on sw.igId=ig.igId " +
                    "where ig.itemGroup=@pItemGroup and sw.wef<=getdate() order by sw.wef desc";
                o = cmdR.ExecuteScalar();
                // A tax of 18 shows as "Tax [%]: 18.00". With no schedule in force it shows 0.
                lblTax.Text = "Tax [%]: " + (o == null ? "0" : string.Format("{0:0.00}", float.Parse(o.ToString())));

                // Code is igCode followed by itemId, so "AB" and 7 give "AB7". The inner join to
                // itemsSub lists only products that have a rates row. The left join to itemsStock
                // shows reorder 0 when there is no stock row at this location.
                cmdR.CommandText = "select 0 'S#',im.prodId,ig.igCode+convert(varchar,im.itemId) 'Code',im.itemId,im.item 'Product Name',pu.unit 'P/Unit'," +
                    "im.ruRatio 'Pack',ru.unit 'R/Unit',im.pr 'P/Rate',ib.mrp 'MRP',ib.sp1 'S/Rate',im.hsnCode 'HSN'," +
                    "case when ik.reorder is null then 0 else ik.reorder end 'Reorder' " +
                    "from itemsMaster im join itemsGroup ig on im.igId=ig.igId join itemsSub ib on im.prodId=ib.prodId " +
                    "left join units pu on im.unitId=pu.unitId left join units ru on ib.unitId=ru.unitId " +
                    "left join itemsStock ik on im.prodId=ik.prodId and ik.locationId=@pLocationId " +
                    "where ig.itemGroup=@pItemGroup order by im.item";
                // The adapter runs cmdR with the parameters already set.
                adapS.SelectCommand = cmdR;
                adapS.Fill(dS);
                // The columns follow the select list, and g1_CellClick reads them by position.
                g1.DataSource = dS.Tables[0];
                // Columns: 0 S#, 1 prodId, 2 code, 3 itemId, 4 name, 5 pack unit, 6 pack, 7 retail unit,
                // 8 purchase rate, 9 MRP, 10 sale rate, 11 HSN, 12 reorder.
                g1.Columns[1].Visible = false;
                g1.Columns[3].Visible = false;
                // S# starts at 1, and the last grid row is left unnumbered.
                for (int i = 0; i < g1.RowCount - 1; i++)
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                // The next code is lastItemId+1, or 1 when lastItemId is null: 41 gives 42. With
                // no category row the code box is left empty, and Add rejects that.
                cmdR.CommandText = "select case when lastItemId is null then 1 else lastItemId+1 end from itemsGroup where itemGroup=@pItemGroup";
                o = cmdR.ExecuteScalar();
                txtCode.Text = o == null ? "" : o.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips the header (-1) and the grid's last row.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    DataGridViewRow rw = g1.Rows[e.RowIndex];
                    // A non-zero clickedId makes the next Add or Edit update this product instead
                    // of inserting one.
                    clickedId = int.Parse(rw.Cells[1].Value.ToString());
                    // The box gets itemId (cell 3), not the combined code shown, because Add
                    // parses it as an int.
                    txtCode.Text = rw.Cells[3].Value.ToString();
                    txtItemName.Text = rw.Cells[4].Value.ToString();
                    cmbUnit.Text = rw.Cells[5].Value.ToString();
                    txtPack.Text = rw.Cells[6].Value.ToString();
                    cmbRUnit.Text = rw.Cells[7].Value.ToString();
                    txtPr.Text = rw.Cells[8].Value.ToString();
                    txtMrp.Text = rw.Cells[9].Value.ToString();
                    txtSp1.Text = rw.Cells[10].Value.ToString();
                    txtHsn.Text = rw.Cells[11].Value.ToString();
                    txtReorder.Text = rw.Cells[12].Value.ToString();
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blank or whitespace gives "0". Other text is only trimmed and is not checked as a
        /// number, so a non-number fails when the Float parameter is sent and Add rolls back.
        /// </summary>
        private static string textOrZero(TextBox t)
        {
            return t.Text.Trim().Equals("") ? "0" : t.Text.Trim();
        }

        /// <summary>
        /// Serves both Add and Edit. btnEdit_Click calls it with btnEdit as sender.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Edit needs a clicked product first.
            if (sender == btnEdit && clickedId == 0)
            {
                MessageBox.Show("No Items Selected to Change..");
                return;
            }
            int itemId;
            // The code must parse as an int, and a category and a pack unit must be chosen.
            if (igId.Equals("0") || txtItemName.Text.Trim().Equals("") || !int.TryParse(txtCode.Text.Trim(), out itemId) || cmbUnit.Text.Equals("-Select One-") || cmbUnit.Text.Equals(""))
            {
                MessageBox.Show("Category/Product Name/Code/Unit Missing!", "Product Names", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no retail unit chosen, the pack unit is used as the retail unit.
            string rUnit = cmbRUnit.Text.Equals("-Select One-") || cmbRUnit.Text.Equals("") ? cmbUnit.Text : cmbRUnit.Text;
            // A financial year starting in 2023 gives "2324".
            string finYearBegan = (CModule.beginFinYear.Year).ToString().Substring(2, 2) + (CModule.beginFinYear.AddYears(1).Year).ToString().Substring(2, 2);
            SqlTransaction myTran = DbModule.con.BeginTransaction();
            // The duplicate check below also runs inside this transaction.
            cmdW.Transaction = myTran;
            try
            {
                cmdW.CommandType = CommandType.Text;
                cmdW.Parameters.Clear();
                cmdW.Parameters.AddWithValue("@pIgId", igId);
                cmdW.Parameters.AddWithValue("@pItemId", itemId);
                cmdW.Parameters.AddWithValue("@pProdId", clickedId);
                // Excludes the product itself, so saving an edit without changing its code does
                // not count as a duplicate.
                cmdW.CommandText = "select count(*) from itemsMaster where igId=@pIgId and itemId=@pItemId and prodId<>@pProdId";
                if (int.Parse(cmdW.ExecuteScalar().ToString()) > 0)
                {
                    // The transaction is already open, so it must be rolled back before returning.
                    myTran.Rollback();
                    MessageBox.Show("Product Code already exists " + txtCode.Text.Trim(), "Product Names", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "add_edit_itemsMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = itemId;
                cmdW.Parameters.Add("@pItem", SqlDbType.VarChar).Value = txtItemName.Text.Trim();
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                cmdW.Parameters.Add("@pUnit", SqlDbType.VarChar).Value = cmbUnit.Text;
                // A blank or 0 pack ratio is saved as 1.
                cmdW.Parameters.Add("@pRuRatio", SqlDbType.Float).Value = textOrZero(txtPack).Equals("0") ? "1" : textOrZero(txtPack);
                cmdW.Parameters.Add("@pPr", SqlDbType.Float).Value = textOrZero(txtPr);
                cmdW.Parameters.Add("@pMwp", SqlDbType.Float).Value = textOrZero(txtMrp);
                cmdW.Parameters.Add("@pSp1", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = 0;
                // Rate2 and Rate3 both take the sale rate.
                cmdW.Parameters.Add("@pSp2", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.Parameters.Add("@pSp3", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.Parameters.Add("@pSize", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pColor", SqlDbType.VarChar).Value = "-Select One-";
                cmdW.Parameters.Add("@pType", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pMaker", SqlDbType.VarChar).Value = "-Select One-";
                cmdW.Parameters.Add("@pPrA", SqlDbType.Float).Value = textOrZero(txtPr);
                cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pCoCommissionRate", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pSchDrug", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pExFromRol", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pExempted", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pMedical", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pStockOk", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pBrandId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pContent", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pEleCode", SqlDbType.VarChar).Value = "-Select One-";
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pWarranty", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pHsnCode", SqlDbType.VarChar).Value = txtHsn.Text.Trim().Equals("") ? "NA" : txtHsn.Text.Trim();
                // The procedure answers "prodId;Y", or "prodId;N" when the name is now used twice.
                string[] ret = cmdW.ExecuteScalar().ToString().Split(';');
                // On "N" the name clash undoes the itemsMaster write by rolling back.
                if (ret[1].Equals("N"))
                {
                    myTran.Rollback();
                    MessageBox.Show("Product Name already exists " + txtItemName.Text.Trim(), "Product Names", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                cmdW.CommandText = "add_edit_itemsSub";
                cmdW.Parameters.Clear();
                // "Y" when adding a new product, "N" when editing.
                cmdW.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = clickedId == 0 ? "Y" : "N";
                // Uses the prodId the procedure returned, so a newly inserted product gets its
                // rates under its new id.
                cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = ret[0];
                cmdW.Parameters.Add("@pUnit", SqlDbType.VarChar).Value = rUnit;
                cmdW.Parameters.Add("@pMrp", SqlDbType.Float).Value = textOrZero(txtMrp);
                cmdW.Parameters.Add("@pSp1", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.Parameters.Add("@pSp2", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.Parameters.Add("@pSp3", SqlDbType.Float).Value = textOrZero(txtSp1);
                cmdW.ExecuteNonQuery();

                // The stock row at the login location; the opening stock is entered on the batch screen.
                cmdW.CommandText = "add_edit_itemsStock";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = ret[0];
                // Uses location 1 when the login location is not positive.
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId > 0 ? DbModule.loginLocationId : 1;
                cmdW.Parameters.Add("@pReorder", SqlDbType.Float).Value = textOrZero(txtReorder);
                cmdW.Parameters.Add("@pUpdateStock", SqlDbType.Char).Value = "N";
                cmdW.Parameters.Add("@pFinYear", SqlDbType.SmallInt).Value = finYearBegan;
                cmdW.ExecuteNonQuery();
                // Commits only after all three procedures succeed.
                myTran.Commit();
                MessageBox.Show("OK..", "[Product Names]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clearAll();
                // Reloads the grid and gets the next free code.
                showItems();
            }
            catch (Exception ex)
            {
                // Any failure, such as non-numeric rate text, undoes all writes made in this
                // transaction.
                myTran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Passing btnEdit as sender turns on the check for a clicked product.
            btnAdd_Click(sender, e);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Does nothing without a clicked product or without a Yes answer.
            if (clickedId <= 0 || MessageBox.Show("Delete Product?", txtItemName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Detaches the transaction left by an earlier Add or Edit, so the delete runs on
                // its own.
                cmdW.Transaction = null;
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "delete_itemsDetails";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = clickedId;
                cmdW.ExecuteNonQuery();
                MessageBox.Show(txtItemName.Text + " Removed..");
                clearAll();
                showItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnUnits_Click(object sender, EventArgs e)
        {
            UnitManagement ui = new UnitManagement();
            ui.ShowDialog();
            // Keeps the chosen units so they can be restored after both lists are refilled.
            string unit = cmbUnit.Text, rUnit = cmbRUnit.Text;
            fillUnits();
            cmbUnit.Text = unit;
            cmbRUnit.Text = rUnit;
        }

        private void clearAll()
        {
            // Puts the form back in add mode. txtCode is left alone; in every caller except Load,
            // showItems runs next and sets it to the next free code.
            clickedId = 0;
            txtItemName.Text = "";
            txtPack.Text = "1";
            txtPr.Text = "0";
            txtMrp.Text = "0";
            txtSp1.Text = "0";
            txtHsn.Text = "";
            txtReorder.Text = "0";
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
