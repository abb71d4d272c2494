/*
 * Prepares the sales or purchase tax report window when it loads. It reads display settings from
 * registryTable and the user's date-change permission from the database, then sizes, labels and
 * styles the report grids g1 to g7, prunes the tab pages and sets default date ranges. Most
 * settings are kept as raw strings in control Tag properties or form fields. Some are acted on
 * here and others are only stored. The form's own Tag picks the mode: text containing "sale" means
 * sales, anything else means purchases. Progress shows on the main window's status-strip bar,
 * which is hidden again at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        /// <summary>
        /// The steps run in a fixed order: registry values are read first because header captions,
        /// checkbox states and tab pruning depend on them, and tab pruning comes after grid layout.
        /// </summary>
        private void VatSalesReport_Load(object sender, EventArgs e)
        {
            Form MainForm;
            StatusStrip MainFormStatusStrip;
            try
            {
                // Application.OpenForms is indexed by form Name. The fourth status-strip item
                // (index 3) is cast to a progress bar, so a missing form, a missing strip or a
                // different item type throws here.
                MainForm = Application.OpenForms["MainForm"];
                MainFormStatusStrip = (StatusStrip)MainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)MainFormStatusStrip.Items[3];
            }
            catch (Exception ex)
            {
                // A lookup failure is only reported; loading goes on with whatever mainPgbar
                // already held.
                MessageBox.Show(ex.Message.ToString());
            }

            // The bar moves 25, 100, 125 out of 200 as the two queries finish, and it is hidden
            // before reaching the maximum.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // cmdR is only configured here as a stored-procedure command on the shared connection
            // and is never executed in this method. The 1200-second timeout allows long-running
            // report procedures.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdR.CommandTimeout = 1200;
            // cmdT is a plain-text command reused for both queries below, so its text and
            // parameters are reset between them.
            cmdT=new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandTimeout = 1200;
            SqlDataReader dr=null;
            DataGridViewRow dgvr = null;
            // Each returned row holds a key in column 0 and its value in column 1. The loop
            // dispatches on the key, so row order does not matter, and a key missing from the
            // table leaves its target unchanged.
            string qry = "select * from registryTable where fentry in('paisaHas2DigitsOnly'"
                                             + ",'dfVatReportMailId','vatReportSvcAlso','showInArabic','showVATreport','vatColumnCaption'"
                                             + ",'taxReportHBC','svcTaxReportPage','totalCessDirectly','enableSaleReportCs','customerTINcaption'"
                                             + ",'summaryTaxReport','starItemsNo2TaxReport','refNo2BillPage')";
            cmdT.CommandText = qry;
            // The reader must be closed before cmdT runs again, because a connection without
            // multiple active result sets allows only one open reader.
            dr = cmdT.ExecuteReader(); mainPgbar.Value = 100;
            string hbc="0000";
            while (dr.Read())
            {
                // A value of "1" gives two-decimal money formatting; any other value, including an
                // empty one, gives three decimals.
                if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                {
                    fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                }
                else if (dr[0].ToString().Equals("dfVatReportMailId"))
                {
                    // This address is copied into the other four email boxes further down.
                    txtEmail.Text =dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("showInArabic"))
                {
                    // Flags parked in Tag properties are compared later as exact strings, usually
                    // "0" or "1". A value like "true" matches neither.
                    this.tabControl1.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("showVATreport"))
                {
                    this.tabMain.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("svcTaxReportPage"))
                {
                    this.tabMain6.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("vatColumnCaption"))
                {
                    // The caption and the cess flag are stored on controls here but not read by
                    // this method.
                    txtCaption.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("totalCessDirectly"))
                {
                    btnPurchaseSearch.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("taxReportHBC"))
                {
                    // A "0" is appended so a three-character setting still fills all four flags.
                    // For example, "101" becomes "1010": HSN grouping on, qty-per-bag off,
                    // category on, unit off.
                    hbc = dr[1].ToString() + "0";
                }
                else if (dr[0].ToString().Equals("enableSaleReportCs"))
                {
                    btnCompare7.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("summaryTaxReport"))
                {
                    tabMain77.Tag = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("customerTINcaption"))
                {
                    // This caption becomes the header of g1's column 4 further down.
                    customerTINcaption = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("starItemsNo2TaxReport"))
                {
                    // The raw value is replaced after the loop by an SQL filter fragment.
                    vegChar = dr[1].ToString();
                }
                else if (dr[0].ToString().Equals("refNo2BillPage"))
                {
                    // ";0;0" is padding so the split below always has a third element. For
                    // example, "1" becomes "1;0;0" (element 2 is "0"), and "1;1;1" becomes
                    // "1;1;1;0;0" (element 2 is "1").
                    tabMain2.Tag = dr[1].ToString()+";0;0";
                }

            }
            dr.Close();
            // Characters 0 to 3 of hbc set the four checkboxes on page 4. Any character other than
            // "1" leaves its box unchecked. Substring(3,1) needs hbc to be at least four
            // characters long, which the "0000" default and the appended "0" provide when the
            // stored value has three or more characters.
            chkGroupbByHsn4.Checked = hbc.Substring(0, 1).Equals("1") ? true : false;
            chkQtyKgBag4.Checked = hbc.Substring(1, 1).Equals("1") ? true : false;
            chkShowCategory4.Checked = hbc.Substring(2, 1).Equals("1") ? true : false;
            chkShowUnit4.Checked = hbc.Substring(3, 1).Equals("1") ? true : false;
            // This is the grouped counterpart of fmtStr, for example "#,##0.00" for two decimals.
            // It stays in step with fmtStr, so it must be derived after the registry loop.
            fmtStr2 =fmtStr.Equals("{0:0.00}")? "#,##0.00":"#,##0.000";
            string[] bvType= tabMain2.Tag.ToString().Split(';');
            // Only the third ";"-separated element of the refNo2BillPage setting is used here. "1"
            // turns on sorting by entry number.
            sortOnEntryNo = bvType[2].Equals("1") ? true : false;
            // qry is borrowed as scratch space. "NA" turns the item filter off (empty string). Any
            // other value X becomes " and im.item not like '%X'", which excludes items whose name
            // ends with X.
            qry = vegChar;
            vegChar = qry.Equals("NA") ? "" : " and im.item not like '%" + qry + "'";
            // The query returns a row only if the login user holds the permission named "Change
            // Date in Sales Report". Its selected values are constants, so only whether a row
            // exists matters.
            qry = @"select 'pn2' 'ftype','ok' 'fentry',0 'fId' from userPermissions u join permissionss p "
                   + "on u.permissionId=p.permissionId where u.permissionId in"
                   + "(SELECT permissionId FROM permissionss WHERE permission='" + "Change Date in Sales Report" + "')"
                   + " and u.userId=@userId";
            cmdT.CommandText = qry;
            cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
            dr = cmdT.ExecuteReader();mainPgbar.Value = 125;
            while (dr.Read())
            {
                // dr[1] is the constant 'ok' column. A matching row sets dtpFrom.Tag to "1", which
                // lets the date pickers stay editable at the end of this method. With no row, the
                // Tag keeps its earlier value.
                if (dr[1] != System.DBNull.Value && dr["ftype"].ToString().Equals("pn2"))
                { dtpFrom.Tag = "1"; }
            }
            dr.Close();
            // Clearing the parameters lets cmdT be reused without a duplicate @userId.
            cmdT.Parameters.Clear();
            // The placeholder sits at index 0 and is selected, followed by "1" to "4" from the
            // loop (i runs 1 through 4).
            cmbRate7.Items.Add("-Select One-");
            cmbRate7.SelectedIndex = 0;
            for (int i = 1; i < 5; i++)
            {
                cmbRate7.Items.Add(i.ToString());
            }
            // g1 starts with 25 columns (indices 0 to 24) and 50 rows. The index fields tx, ts and
            // cs must therefore stay within that range, and tx+1 as well, because of the pair loop
            // below.
            g1.ColumnCount = 25;
            g1.RowCount = 50; g1.Columns[0].Width = 50;
            g1.Columns[0].HeaderText = "S#";
            g1.Columns[1].Width = 80;
            g1.Columns[1].HeaderText = "Bill/Invoice";
            g1.Columns[2].Width = 80;
            g1.Columns[2].HeaderText = "Date";
            g1.Columns[3].Width = 200;
            // The form Tag also decides whether column 3 names the buyer or the supplier. The same
            // test repeats for g2 and g3.
            g1.Columns[3].HeaderText=this.Tag.ToString().Contains("sale") ? "Name of Customer [Buyer]" : "Name of Supplier [Seller]";
            g1.Columns[5].Width = 250;
            g1.Columns[5].HeaderText = "Particulars";
            g1.Columns[5].Visible = false;
            g1.Columns[4].Width = 80;
            g1.Columns[4].HeaderText = customerTINcaption;
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns from 6 to tx come in pairs: the even column i is 100 wide and i+1 is 90
            // wide, both right-aligned.
            for (int i = 6; i <= tx; i = i + 2)
            {
                g1.Columns[i].Width = 100;
                g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[i + 1].Width = 90;
                g1.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // TCS and Cess columns sit at the ts and cs indices. In sales mode g1 is cut back to
            // ts columns at the end, which drops the TCS column.
            g1.Columns[ts].Width = 100; g1.Columns[ts].HeaderText = "TCS";
            g1.Columns[ts].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[cs].Width = 100; g1.Columns[cs].HeaderText = "Cess";
            g1.Columns[cs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Every cell in rows 0 to 48 is filled with an empty string. The loop stops at
            // RowCount - 1, so the last row is left as it is.
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                dgvr = g1.Rows[i];
                for (int j = 0; j < g1.ColumnCount; j++)
                {
                    dgvr.Cells[j].Value = "";
                }
            }
            // Cells can change only from code, and a header click does not sort a column by
            // itself. Any sorting has to be done in code.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // The font, colour and border block is repeated for each grid so that all report grids
            // look the same.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange; g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // g2 gets only ts columns, so indices ts and up, including TCS and anything after it,
            // do not exist in g2.
            g2.ColumnCount = ts;
            g2.RowCount = 50; g2.Columns[0].Width = 50;
            g2.Columns[0].HeaderText = "S#";
            g2.Columns[en2].Width = 200;
            g2.Columns[en2].HeaderText = "Bill/Invoice Number";
            g2.Columns[dt2].Width = 80;
            g2.Columns[dt2].HeaderText = "Date";
            g2.Columns[3].Width = 200;
            g2.Columns[3].HeaderText = 
                this.Tag.ToString().Contains("sale") ? "Name of Customer [Buyer]" : "Name of Supplier [Seller]";
            g2.Columns[5].Width = 200;
            g2.Columns[5].HeaderText = "Particulars";
            // g2 hides the particulars column (5) and the customer/supplier column (3), even
            // though a header is set for column 3.
            g2.Columns[5].Visible = false;g2.Columns[3].Visible = false;
            g2.Columns[dt2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 6; i <= tx; i = i + 2)
            {
                g2.Columns[i].Width = 100;
                g2.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.Columns[i + 1].Width = 90;
                g2.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            for (int i = 0; i < g2.RowCount - 1; i++)
            {
                dgvr = g2.Rows[i];
                for (int j = 0; j < g2.ColumnCount; j++)
                {
                    dgvr.Cells[j].Value = "";
                }
            }
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange; g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // cs3 is the last column index of g3. Every column from nv3 to the end is treated as
            // numeric and right-aligned.
            g3.ColumnCount = cs3 + 1;
            g3.RowCount = 50;
            g3.Columns[sl3].Width = 40; g3.Columns[sl3].HeaderText = "S#";
            g3.Columns[en3].Width = 80; g3.Columns[en3].HeaderText = "Bill/Inv";
            g3.Columns[dt3].Width = 80; g3.Columns[dt3].HeaderText = "Date";
            g3.Columns[cu3].Width = 300; g3.Columns[cu3].HeaderText = 
                
                this.Tag.ToString().Contains("sale") ? "Name of Customer [Buyer]" : "Name of Supplier [Seller]";

            g3.Columns[tn3].Width = 100; g3.Columns[tn3].HeaderText = "GSTIN";
            g3.Columns[nv3].Width = 125; g3.Columns[nv3].HeaderText = "Inv Value of Item [Items Grouped on Tax%]";
            g3.Columns[tx3].Width = 70; g3.Columns[tx3].HeaderText = "Rate[%]";
            g3.Columns[qy3].Width = 60; g3.Columns[qy3].HeaderText = "Qty";
            g3.Columns[tv3].Width = 80; g3.Columns[tv3].HeaderText = "Taxable Value";
            g3.Columns[cg3].Width = 90; g3.Columns[cg3].HeaderText = "CGST";
            g3.Columns[sg3].Width = 80; g3.Columns[sg3].HeaderText = "SGST";
            g3.Columns[gt3].Width = 125; g3.Columns[gt3].HeaderText = "GRAND TOTAL";
            g3.Columns[ts3].Width = 70; g3.Columns[ts3].HeaderText = "TCS";
            g3.Columns[ex3].Width = 90; g3.Columns[ex3].HeaderText = "Exp to Supplier";
            g3.Columns[cd3].Width = 70; g3.Columns[cd3].HeaderText = "Less Rs";
            g3.Columns[rd3].Width = 70; g3.Columns[rd3].HeaderText = "Rounded";
            g3.Columns[cs3].Width = 70; g3.Columns[cs3].HeaderText = "Cess";
            g3.Columns[dt3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = nv3; i < g3.ColumnCount; i++)
            {
                g3.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g3.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange; g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // tg4 is the last column index of g4. Columns qy4 through tg4 are right-aligned as
            // numeric columns.
            g4.ColumnCount = tg4 + 1;
            g4.RowCount = 50;
            g4.Columns[sl4].Width = 50; g4.Columns[sl4].HeaderText = "S#";
            g4.Columns[hs4].Width = 90; g4.Columns[hs4].HeaderText = "HSN";
            g4.Columns[pr4].Width = 300; g4.Columns[pr4].HeaderText = "Particulars";
            g4.Columns[qy4].Width = 90; g4.Columns[qy4].HeaderText = "Qty";
            g4.Columns[nv4].Width = 125; g4.Columns[nv4].HeaderText = "Inv Value of Item";
            g4.Columns[tv4].Width = 100; g4.Columns[tv4].HeaderText = "Taxable Value";
            g4.Columns[ig4].Width = 90; g4.Columns[ig4].HeaderText = "IGST";
            g4.Columns[cg4].Width = 90; g4.Columns[cg4].HeaderText = "CGST";
            g4.Columns[sg4].Width = 90; g4.Columns[sg4].HeaderText = "SGST";
            g4.Columns[tx4].Width = 90; g4.Columns[tx4].HeaderText = "Tax[%]";
            g4.Columns[tg4].Width = 100; g4.Columns[tg4].HeaderText = "Total GST";
            g4.Columns[ut4].Width = 60; g4.Columns[ut4].HeaderText = "Unit";            
            g4.Columns[sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = qy4; i <= tg4; i++)
            {
                g4.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g4.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g4.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange; g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // g5 reuses g3's index fields but stops at sg3. The same indices therefore get
            // different captions here: tx3 is "SGST[%]", cg3 is "SGST" and sg3 is "Cess".
            g5.ColumnCount = sg3 + 1;
            g5.RowCount = 50;
            g5.Columns[sl3].Width = 40; g5.Columns[sl3].HeaderText = "S#";
            g5.Columns[en3].Width = 80; g5.Columns[en3].HeaderText = "Bill/Inv";
            g5.Columns[dt3].Width = 80; g5.Columns[dt3].HeaderText = "Date";
            g5.Columns[cu3].Width = 200; g5.Columns[cu3].HeaderText ="Name of Customer [Buyer]";
            g5.Columns[tn3].Width = 90; g5.Columns[tn3].HeaderText = "GSTIN";
            g5.Columns[nv3].Width = 90; g5.Columns[nv3].HeaderText = "Inv Value";
            g5.Columns[tx3].Width = 60; g5.Columns[tx3].HeaderText = "SGST[%]";
            g5.Columns[qy3].Width = 60; g5.Columns[qy3].HeaderText = "Qty";
            g5.Columns[tv3].Width = 80; g5.Columns[tv3].HeaderText = "Taxable Value";
            g5.Columns[cg3].Width = 80; g5.Columns[cg3].HeaderText = "SGST";
            g5.Columns[sg3].Width = 80; g5.Columns[sg3].HeaderText = "Cess";
            g5.Columns[dt3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g5.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = nv3; i <=sg3 ; i++)
            {
                g5.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g5.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g5.BackgroundColor = this.BackColor;
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g5.CellBorderStyle =System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g5.DefaultCellStyle.SelectionBackColor = Color.Orange; g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Only the look and edit behaviour of g6 are set here; its columns and rows are not
            // sized in this method.
            g6.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g6.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g6.BackgroundColor = this.BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange; g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
           
            g7.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g7.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g7.BackgroundColor = this.BackColor;
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g7.DefaultCellStyle.SelectionBackColor = Color.Orange; g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // g7 has eight columns and g7RowCount rows, and row 0 is pre-labelled as the bill
            // count.
            g7.ColumnCount = 8;
            g7.RowCount = g7RowCount; 
            g7.Columns[0].Width = 50; g7.Columns[0].HeaderText = "S#";
            g7.Columns[1].Width = 250; g7.Columns[1].HeaderText = "Particulars";
            g7.Columns[2].Width = 100; g7.Columns[2].HeaderText = "Value";
            g7.Columns[3].Width = 120; g7.Columns[3].HeaderText = "Taxable Value";
            g7.Columns[4].Width = 100; g7.Columns[4].HeaderText = "CGST";
            g7.Columns[5].Width = 100; g7.Columns[5].HeaderText = "SGST";
            g7.Columns[6].Width = 100; g7.Columns[6].HeaderText = "Total GST";
            g7.Columns[7].Width = 150; g7.Columns[7].HeaderText = "Total Value";
            g7.Rows[0].Cells[0].Value = "1"; g7.Rows[0].Cells[1].Value = "No. of Bills";
            g7.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;g7.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 3; i < g7.ColumnCount; i++)
            {
                g7.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
             }
            // A summaryTaxReport value of "1" leaves only the summary page, tabPage8. Later
            // removals of pages already gone have no effect.
            if (tabMain77.Tag.ToString().Equals("1"))
            {
                // Mono shows a page only as it becomes the selected one, and removing the pages
                // in front of the selected first page selects none anew: the summary tab is
                // selected before the others go, or it stays blank.
                tabControl1.SelectedTab = tabPage8;
                tabControl1.TabPages.Remove(tabPage1);
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);
                tabControl1.TabPages.Remove(tabPage4);
                tabControl1.TabPages.Remove(tabPage5);
                tabControl1.TabPages.Remove(tabPage6);
                tabControl1.TabPages.Remove(tabPage7);
            }
            else
            {
                // Without the summary mode, tabPage8 is dropped and the remaining pages depend on
                // the Arabic and VAT flags.
                tabControl1.TabPages.Remove(tabPage8);
                // showInArabic set to "1" removes pages 3 to 5 and hides the TCS columns of g1 and
                // g3.
                if (tabControl1.Tag.ToString().Equals("1"))
                {
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    tabControl1.TabPages.Remove(tabPage5);
                    g1.Columns[ts].Visible = false;
                    g3.Columns[ts3].Visible = false;
                }
                else
                {
                    // showVATreport set to "0" drops the first two pages. Purchase mode also drops
                    // tabPage5.
                    if (tabMain.Tag.ToString().Equals("0"))
                    {
                        tabControl1.TabPages.Remove(tabPage1);
                        tabControl1.TabPages.Remove(tabPage2);
                    }
                    if (!this.Tag.ToString().Contains("sale"))
                    {
                        tabControl1.TabPages.Remove(tabPage5);
                    }
                }
            }
            // The second branch is not the exact complement of the first: in sales mode a
            // svcTaxReportPage value other than "0" or "1" matches neither branch and leaves the
            // pages as they are.
            if (!this.Tag.ToString().Contains("sale")
                || tabMain6.Tag.ToString().Equals("0"))
            {
                tabControl1.TabPages.Remove(tabPage7);
            }
            else if (this.Tag.ToString().Contains("sale")
                && tabMain6.Tag.ToString().Equals("1"))
            {
                // tabPage7 is selected before pages 1 to 5 are removed, for the same reason given
                // for the summary tab. It is selected only if an earlier removal has not already
                // taken it out.
                if (tabControl1.TabPages.Contains(tabPage7)) tabControl1.SelectedTab = tabPage7;
                tabControl1.TabPages.Remove(tabPage1);
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);
                tabControl1.TabPages.Remove(tabPage4);
                tabControl1.TabPages.Remove(tabPage5);
            }
            // enableSaleReportCs set to "0" drops the comparison page, tabPage6.
            if (btnCompare7.Tag.ToString().Equals("0"))
            {
                tabControl1.TabPages.Remove(tabPage6);
            }
            // In purchase mode each of the four bottom panels has its sales search button swapped
            // for the purchase one, and the retail and wholesale checkboxes on five pages are
            // hidden.
            if (!this.Tag.ToString().Contains("sale"))
            {
                btnSalesSearch.Visible = false;
                tabBottom.Controls.Remove(btnSalesSearch);
                // This overload places the purchase button in column 0, row 0 of the table layout,
                // the cell the sales button held. Fill docking makes it take up the whole cell.
                tabBottom.Controls.Add(btnPurchaseSearch, 0, 0);
                btnPurchaseSearch.Dock = DockStyle.Fill;
                btnSalesSearch2.Visible = false;
                tabBottom2.Controls.Remove(btnSalesSearch2);
                tabBottom2.Controls.Add(btnPurchaseSearch2, 0, 0);
                btnPurchaseSearch2.Dock = DockStyle.Fill;
                btnSalesSearch3.Visible = false;
                tabBottom3.Controls.Remove(btnSalesSearch3);
                tabBottom3.Controls.Add(btnPurchaseSearch3, 0, 0);
                btnPurchaseSearch3.Dock = DockStyle.Fill;
                btnSalesSearch4.Visible = false;
                tabBottom4.Controls.Remove(btnSalesSearch4);
                tabBottom4.Controls.Add(btnPurchaseSearch4, 0, 0);
                btnPurchaseSearch4.Dock = DockStyle.Fill;
                chkRsale.Visible = false;
                chkWsale.Visible = false;
                chkRsale2.Visible = false;
                chkWsale2.Visible = false;
                chkRsale3.Visible = false;
                chkWsale3.Visible = false;
                chkRsale4.Visible = false;
                chkWsale4.Visible = false;
                chkRsale5.Visible = false;
                chkWsale5.Visible = false;
            }
            else if (this.Tag.ToString().Contains("sale"))
            {
                // In sales mode the purchase-type selectors are hidden. g1 loses every column from
                // ts on, and g3 loses every column after gt3. g4's count is set to tg4 + 1, the
                // value it already has.
                cmbInterState.Visible = false;
                cm.Visible = false;
                g1.ColumnCount = ts;
                g3.ColumnCount = gt3 + 1;
                g4.ColumnCount = tg4 + 1;
            }
            try
            {
                // The image file is chosen by DbModule.rensalin and loaded from the Images folder
                // under the startup path. If loading fails, the catch shows the message, and the
                // email copies in the same block are skipped, so txtEmail2 to txtEmail5 stay
                // unfilled.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + @"\Images\"+(!DbModule.rensalin?"veltenex2.jpg":"frntlogo3.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
                tabPage4.BackgroundImage = this.BackgroundImage;
                tabPage5.BackgroundImage = this.BackgroundImage;
                tabPage5.BackgroundImage = this.BackgroundImage;
                txtEmail.Text = txtEmail.Text;
                // The registry address is copied into the email boxes on the other pages.
                txtEmail2.Text = txtEmail.Text;
                txtEmail3.Text = txtEmail.Text;
                txtEmail4.Text = txtEmail.Text;
                txtEmail5.Text = txtEmail.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // The four purchase types are added in this order and copied into the three other
            // selectors. All four selectors default to "-All Purchases-".
            cmbInterState.Items.Add("Domestic Purchase");
            cmbInterState.Items.Add("Inter State Purchase");
            cmbInterState.Items.Add("Import Purchase");
            cmbInterState.Items.Add("-All Purchases-");
            for (int i = 0; i < cmbInterState.Items.Count; i++)
            {
                cm.Items.Add(cmbInterState.Items[i].ToString());
                cmbInterState3.Items.Add(cmbInterState.Items[i].ToString());
                cmbInterState4.Items.Add(cmbInterState.Items[i].ToString());
            }
            cmbInterState.Text = "-All Purchases-"; cm.Text = cmbInterState.Text; cmbInterState3.Text = cmbInterState.Text; cmbInterState4.Text = cmbInterState.Text;
            // Every pair of date pickers shows day-month-year.
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy"; 
            // Subtracting the day of the month always lands on the last day of the previous month.
            // For example, day 15 minus 15 days gives the previous month's last day.
            dtpTo.Text = CModule.systemDate.AddDays(-1 * CModule.systemDate.Day).ToLongDateString();
            // The start becomes the 1st of that same month, so by default the first page covers
            // the whole previous month.
            dtpFrom.Text = "01-" + dtpTo.Value.Month + "-" + dtpTo.Value.Year;
            dtpFrom2.Format = DateTimePickerFormat.Custom;
            dtpFrom2.CustomFormat = "dd-MM-yyyy";
            dtpTo2.Format = DateTimePickerFormat.Custom;
            dtpTo2.CustomFormat = "dd-MM-yyyy"; 
            dtpFrom3.Format = DateTimePickerFormat.Custom;
            dtpFrom3.CustomFormat = "dd-MM-yyyy";
            dtpTo3.Format = DateTimePickerFormat.Custom;
            dtpTo3.CustomFormat = "dd-MM-yyyy"; 
            dtpFrom4.Format = DateTimePickerFormat.Custom;
            dtpFrom4.CustomFormat = "dd-MM-yyyy";
            dtpTo4.Format = DateTimePickerFormat.Custom;
            dtpTo4.CustomFormat = "dd-MM-yyyy";
            dtpFrom5.Format = DateTimePickerFormat.Custom;
            dtpFrom5.CustomFormat = "dd-MM-yyyy";
            dtpTo5.Format = DateTimePickerFormat.Custom;
            dtpTo5.CustomFormat = "dd-MM-yyyy";
            dtpFrom6.Format = DateTimePickerFormat.Custom;
            dtpFrom6.CustomFormat = "dd-MM-yyyy";
            dtpTo6.Format = DateTimePickerFormat.Custom;
            dtpTo6.CustomFormat = "dd-MM-yyyy";
            dtpFrom7.Format = DateTimePickerFormat.Custom;
            dtpFrom7.CustomFormat = "dd-MM-yyyy";
            dtpTo7.Format = DateTimePickerFormat.Custom;
            dtpTo7.CustomFormat = "dd-MM-yyyy";
            // Page 7 copies the first page's previous-month range at this point. Pages 2 to 6 are
            // given no dates here.
            dtpFrom7.Text = dtpFrom.Text;
            dtpTo7.Text = dtpTo.Text;
            // A Tag of "0" means the permission row was not found. Both dates on the first page
            // are then pinned to the system date, and pickers 1 to 5 are disabled. Pickers 6 and 7
            // stay enabled, and page 7 keeps the range copied above.
            if (dtpFrom.Tag.ToString().Equals("0"))
            {
                dtpFrom.Text = CModule.systemDate.ToLongDateString();
                dtpTo.Text = dtpFrom.Text;
                dtpFrom.Enabled = false;
                dtpFrom2.Enabled = false;
                dtpFrom3.Enabled = false;
                dtpFrom4.Enabled = false;
                dtpFrom5.Enabled = false;
                dtpTo.Enabled = false;
                dtpTo2.Enabled = false;
                dtpTo3.Enabled = false;
                dtpTo4.Enabled = false;
                dtpTo5.Enabled = false;
            }                
            // The borrowed progress bar is hidden once loading is done.
            mainPgbar.Visible = false;
        }
    }
}
