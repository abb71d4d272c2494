/*
 * Sets up the purchase order form when it loads. It first reads registry and location settings
 * into flags, the number format and several control Tags. One tagged UNION query then fills the
 * supplier, commodity, doctor, term and employee lists. Next it lays out the grids and popup lists
 * and prepares the stored-procedure lookup commands with their fixed parameters. Last, the form's
 * Tag switches the layout between order entry and goods-received entry. Order matters, because
 * fmtStr and the Tags filled from the registry decide later queries, columns and search options.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Configuration;
using ExcelLibrary.SpreadSheet;
using ADODB;
namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        
        /// <summary>
        /// Runs the whole setup in a fixed order. Registry settings come first because the values
        /// they leave in fmtStr, lblCc.Tag, cmbCommodity2.Tag and other Tags are read by the lookup
        /// query, the grid setup and the command parameters. Many steps sit in try blocks with
        /// empty catches, so a failure silently skips the rest of that block and loading carries
        /// on.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            // Borrows the progress bar at index 3 of the main window's status strip. If no form
            // named MainForm is open, or the strip is laid out differently, the exception is
            // swallowed and mainPgbar keeps its earlier value.
            try 
            {
                Form f9 = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)f9.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception)
            {
            }
            // These lines run outside any try, so mainPgbar must hold a bar by now. Progress
            // values set later (25, 100, 170, 90, 100) are read against this maximum of 200.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // All ten commands share DbModule.con. ExecuteReader needs an open connection, so it
            // must already be open when the readers below run.
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBhId.Connection = DbModule.con;
            cmdMfg.Connection = DbModule.con;
            cmdBhNos.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            cmdT.Connection = DbModule.con;

            // cmdT is left as a text command because it runs the inline SELECT statements below.
            // The other nine run as stored procedures, and seven of them get their procedure names
            // further down.
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandType = CommandType.StoredProcedure;
            // CommandTimeout is in seconds, so item-name lookups may run up to 90 seconds instead
            // of the default 30.
            cmdItem.CommandTimeout = 90;
            SqlDataReader r = null;
            // One click toggles a term's check box in the payment and delivery lists, rather than
            // one click to select and a second to check.
            chkPayment.CheckOnClick = true;
            chkDelivery.CheckOnClick = true;

            // s holds the SQL text. ownEmployee receives the logged-in user's 'dn' row. orderNoCounter receives the
            // location's purOrderNo entry.
            String s = "",ownEmployee="",orderNoCounter="";

            try
            {
                // Only the exact value Y deletes the earlier PurchaseOrder.pdf. A missing key or a
                // locked file throws and is ignored. printingMedia is joined to the file name
                // directly, so it must end with a path separator.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    String cpyPath = ConfigurationManager.AppSettings["printingMedia"];
                    System.IO.File.Delete(cpyPath + "PurchaseOrder.pdf");
                }
            }
            catch (Exception)
            { }
            try
            {
                // Returns name/value pairs: the listed registry entries plus this location's
                // purOrderNo counter. UNION needs registryTable to have exactly two columns to
                // match the location select, and it drops duplicate rows.
                s = "select * from registryTable where fentry in('paisaHas2DigitsOnly','searchProductListOnCc'," +
                        "'taxesFirm','medicalStore','productName','pOrderPdflinesFApval2Insructions','showPartNo'," +
                        "'autoCalculatePurchasesTax','showCustomerListOnLetter','showRateInPorderPrint'," +
                        "'showProdUnderSupplier','pOrderPdflinesprodList2delivery'," +
                        "'showCCcodeInInventoryPages','catalogCodeName','showApproval','showMrpInPurchaseOrder'," +
                        "'showMrpInPurchaseOrder','dfSupplierCatId','dfCommodityId'," +
                        "'showBatchExpiredB4Month','showBatchWithStock','exchangePartNo2Code'," +
                        "'pOrderConditionTyped','collectTax','showTaxSeperately','pOrderGrnExact') " +
                        "UNION SELECT fentry,entryValue FROM locations WHERE fentry in('purOrderNo') " +
                        "AND locationId=@pLocationId order by fentry";
                cmdT.CommandText = s;
                cmdT.Parameters.Clear();
                // Only the location half of the query is filtered by the login location. The
                // registry entries are not filtered by location.
                cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                r = cmdT.ExecuteReader();
                mainPgbar.Value = 100;

                // Each row is matched on its name in column 0, and names with no branch are
                // skipped. A boolean setting becomes true only for the text 1, so 0, Y or an empty
                // value all give false.
                while (r.Read())
                {
                    if (r[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // fmtStr sets the decimal places used below. Every @pDc parameter is
                        // derived from it: a value of 1 gives {0:0.00} and so @pDc 2, and anything
                        // else gives {0:0.000} and @pDc 3.
                        fmtStr = r[1].ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (r[0].ToString().Equals("askb4SavingIm"))
                    {
                        askB4SavingIm = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("searchProductListOnCc"))
                    {
                        searchProductListOnCc = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("taxesFirm"))
                    {
                        taxesFirm = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("collectTax"))
                    {
                        collectTax = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("showTaxSeperately"))
                    {
                        showTaxSeperately = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("medicalStore"))
                    {
                        medicalStore = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("productName"))
                    {
                        // The product caption from the registry becomes the header of lvwDetails
                        // column 4.
                        lblIt.Text = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("pOrderPdflinesFApval2Insructions"))
                    {
                        txtLines2.Text = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showPartNo"))
                    {
                        showPartNo = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("autoCalculatePurchasesTax"))
                    {
                        // Kept as text in the Tag. It is turned into the check state only at the
                        // end of the main try block, after the lists are filled.
                        chkAutoTax.Tag = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showCustomerListOnLetter"))
                    {
                        showCustomerListOnLetter = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("showRateInPorderPrint"))
                    {
                        chkShowRateInPorderPrint.Checked = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("showProdUnderSupplier"))
                    {
                        chkShowProdUnderSupplier.Checked = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("purOrderNo"))
                    {
                        // The raw counter for this location. It is passed to DbModule.getEntryNo
                        // later to produce the order number.
                        orderNoCounter = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("pOrderGrnExact"))
                    {
                        chkPorderGrnExact.Checked = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("pOrderPdflinesprodList2delivery"))
                    {
                        txtLines1.Text = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showCCcodeInInventoryPages"))
                    {
                        showCCcodeInInventoryPages = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("catalogCodeName"))
                    {
                        // lblCc.Text names the catalogue code. It becomes optPartNo's caption and
                        // the header of lvwDetails column 10.
                        lblCc.Text = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showApproval"))
                    {
                        showApproval = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("showMrpInPurchaseOrder"))
                    {
                        showMrpInPurchaseOrder = r[1].ToString().Equals("1") ? true : false;
                    }
                    else if (r[0].ToString().Equals("dfCommodityId"))
                    {
                        // Holds the default commodity id for now. It is sent as @pCyId in the next
                        // query, whose dc row swaps it for that commodity's name.
                        cmbCommodity2.Tag = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showBatchExpiredB4Month"))
                    {
                        // A month count, shown in the chkExpired tooltip text below.
                        chkExpired.Tag = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("showBatchWithStock"))
                    {
                        // A stock threshold, shown in the chkZeroStock tooltip text below.
                        txtBh.Tag = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("exchangePartNo2Code"))
                    {
                        // The value 0 makes the grid start on the item-code column and lets
                        // productListOnCNBM pick the search option. Any other value starts on the
                        // catalogue-code column and forces optPartNo.
                        lblCc.Tag = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("pOrderConditionTyped"))
                    {
                        chkOrderConditionTyped.Checked = r[1].ToString().Equals("1") ? true : false;
                    }
                }
                // The reader must be closed before cmdT runs again, because one connection allows
                // only one open reader unless multiple active result sets are enabled.
                r.Close();

                // Each commodity box gets its placeholder first, so the sorted names from the next
                // query follow it.
                cmbCommodity2.Items.Add("-Select One-");
                cmbCommodity2.Text = "-Select One-";
                cmbCommodity3.Items.Add("-Select One-");
                cmbCommodity3.Text = "-Select One-";
                cmbCommodity4.Items.Add("-Select One-");
                cmbCommodity4.Text = "-Select One-";
                // cmdDoctor2 holds DataItem entries keyed by id: 0 marks the placeholder, positive
                // ids are employees and negative ids are care-of entries.
                cmbDoctor2.Items.Add(new DataItem(0, "-Select One-"));
                cmbDoctor2.Text = "-Select One-";

                // Every lookup list comes from this one query. Each UNION branch tags its rows
                // with a two-letter ftype, and the reader below routes rows by that tag. ee and co
                // rows pack id and name as id:name, and dn packs employee number, name and id
                // separated by semicolons. pn lists employee numbers of users holding the
                // PURCHASES-ORDER [LPO] permission with userId above 1. dn returns the logged-in
                // user's own entry only if that user holds the same permission.
                s = "select 'su' 'ftype',customer 'fentry' from customers where csb in('S','B') UNION SELECT 'cy' 'ftype',commodity 'fentry' from commodities where inventory ='Y' " +
                        "UNION SELECT 'dc' 'ftype',commodity 'fentry' from commodities where cyId=@pCyId " +
                        "UNION SELECT 'ee' 'ftype',convert(varchar,employeeId)+':'+employee 'fentry' FROM employees where designationId=(select Designationid from designations where designation='DOCTOR') " +
                        "UNION select 'co' 'ftype',convert(varchar,careofId)+':'+careof 'fentry' from careofs " +
                        "UNION select 'dt' 'ftype',deliverterm 'fentry' from porderDeliverTerm UNION select 'pt' 'ftype',paymentterm 'fentry' from porderPaymentTerm " +
                        "UNION select 'pn' 'ftype',employeeNo 'fentry' from employees where employeeId in(select accId from users where userId in " +
                        "(select userId from userPermissions where permissionId=(select permissionid from permissionss where permission='PURCHASES-ORDER [LPO]') and userid>1)) " +
                        "UNION select 'dn' 'ftype',employeeNo+';'+employee+';'+convert(varchar,employeeId) 'fentry' from employees where employeeId in" +
                        "(select u2.accId from  userpermissions u join permissionss p on u.permissionId=p.permissionId " +
                        "join users u2 on u.userId=u2.userId where u.userId=@pUserId and p.permission='PURCHASES-ORDER [LPO]')";
                // Sorting by ftype then fentry makes each list arrive in alphabetical order, so
                // items are appended already sorted.
                cmdT.CommandText = s + " order by ftype,fentry";
                cmdT.Parameters.Clear();
                // The Tag is dereferenced here, so it needs the dfCommodityId value read above.
                cmdT.Parameters.AddWithValue("@pCyId", cmbCommodity2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pUserId", DbModule.loginUserId);
                r = cmdT.ExecuteReader();
                mainPgbar.Value = 170;
                String[] empInfo = null;
                while (r.Read())
                {
                    // Rows whose value is null are skipped before routing.
                    if (r[1] != DBNull.Value)
                    {
                        if (r["ftype"].ToString().Equals("su"))
                        {
                            // Customers marked S or B feed both supplier boxes.
                            cmbCustomer.Items.Add(r[1].ToString());
                            cmbCustomer4.Items.Add(r[1].ToString());
                        }
                        else if (r["ftype"].ToString().Equals("cy"))
                        {
                            cmbCommodity2.Items.Add(r[1].ToString());
                            cmbCommodity3.Items.Add(r[1].ToString());
                            cmbCommodity4.Items.Add(r[1].ToString());
                        }
                        else if (r["ftype"].ToString().Equals("dc"))
                        {
                            // Replaces the default commodity id with its name. If no commodity
                            // matches, the Tag keeps the id text.
                            cmbCommodity2.Tag = r[1].ToString();
                        }
                        else if (r[0].ToString().Equals("ee"))
                        {
                            // Example: 12:DOCTOR A yields DataItem(12, DOCTOR A). The id part must
                            // be numeric, or int.Parse throws and the rest of this try block is
                            // skipped.
                            empInfo= r[1].ToString().Split(':');
                            cmbDoctor2.Items.Add(new DataItem(int.Parse(empInfo[0]), empInfo[1]));
                        }
                        else if (r[0].ToString().Equals("co"))
                        {
                            empInfo = r[1].ToString().Split(':');
                            // Care-of ids are negated, so 4:WARD B becomes DataItem(-4, WARD B).
                            // Positive care-of ids then share cmbDoctor2 with employees without
                            // clashing, and 0 stays free for the placeholder.
                            cmbDoctor2.Items.Add(new DataItem((-1) * int.Parse(empInfo[0]), empInfo[1]));
                        }
                        else if (r["ftype"].ToString().Equals("dt"))
                        {
                            chkDelivery.Items.Add(r[1].ToString());
                        }
                        else if (r["ftype"].ToString().Equals("pt"))
                        {
                            chkPayment.Items.Add(r[1].ToString());
                        }
                        else if (r["ftype"].ToString().Equals("pn"))
                        {
                            cmbEmpNo.Items.Add(r[1].ToString());
                        }
                        else if (r["ftype"].ToString().Equals("dn"))
                        {
                            // If more than one dn row came back, the last one in sort order would
                            // be kept.
                            ownEmployee = r[1].ToString();
                        }
                    }
                }
                r.Close();
                cmdT.Parameters.Clear();
                // Both supplier boxes start on CASH with Tag 1. The Tag is set by hand, not looked
                // up.
                cmbCustomer.Text = "CASH";
                cmbCustomer4.Text = "CASH";
                cmbCustomer.Tag = "1";
                cmbCustomer4.Tag = "1";

                // formLoaded is true only during these three assignments and then goes back to
                // false. It is set true for good at the end of the load.
                formLoaded = true;
                // Tag 0 means there is no default commodity. Otherwise all three boxes show the
                // Tag, which holds the name after a dc match or the raw id text without one.
                cmbCommodity2.Text = cmbCommodity2.Tag.ToString().Equals("0") ? "-Select One-" : cmbCommodity2.Tag.ToString();
                cmbCommodity3.Text = cmbCommodity2.Text;
                cmbCommodity4.Text = cmbCommodity2.Text;
                formLoaded = false;

                cmbItemGroup4.Items.Add("-Select One-");
                cmbItemGroup4.Text = "-Select One-";


                // Example: "E07;Anil;15" splits into three parts, so cmbEmpNo shows E07 and the
                // label shows Anil. With no 'dn' row, ownEmployee stays empty and splits to one part, so
                // the placeholder is used.
                empInfo = ownEmployee.Split(';');
                if (empInfo.Length > 1)
                {
                    cmbEmpNo.Text = empInfo[0];
                    lblEmployee.Text = empInfo[1].Trim();
                }
                else
                {
                    cmbEmpNo.Items.Add("-Select One-");
                    cmbEmpNo.Text = "-Select One-";
                }

                // The form's Tag picks the mode: if it contains grn, the form is for
                // goods-received entry and no new order number is fetched. Whoever opens the form
                // must set this Tag, because it is dereferenced here.
                if (!Tag.ToString().Contains("grn"))
                {
                    txtOrderNo.Text = DbModule.getEntryNo(orderNoCounter);
                }

                searchActive = false;
                // Applies the autoCalculatePurchasesTax value held in the Tag. This line runs only
                // if nothing earlier in the block threw.
                chkAutoTax.Checked = chkAutoTax.Tag.ToString().Equals("1") ? true : false;
            }
            catch (Exception)
            {
            }

            // bhp is the last column index, so g1 gets columns 0 to bhp. g2 copies the count so
            // that its row lines up with g1's columns.
            g1.ColumnCount = bhp + 1;
            // The grid has 51 rows, and the loop below fills the first 50.
            g1.RowCount = 51;
            g2.ColumnCount = g1.ColumnCount;
            txtSl.Text = "1";


            DataGridViewRow r1 = null;
            g1R = 0;
            g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];
            optPartNo.Text = lblCc.Text;
            // Every cell starts as an empty string, then columns igh to bhp are overwritten with
            // 0, so those columns always hold numeric text. Example: if igh were 8, cells 0 to 7
            // hold empty strings and cells 8 onward hold 0.
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                r1 = g1.Rows[i];
                for (int k = 0; k < g1.ColumnCount; k++)
                {
                    r1.Cells[k].Value = "";
                }
                for (int k = igh; k < g1.ColumnCount; k++)
                {
                    r1.Cells[k].Value = "0";
                }
            }
            // Raises the click handler for row 0's serial column as if the user had clicked there.
            // Serial 1 is then written to both txtSl and the cell.
            g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
            txtSl.Text = "1";
            g1.Rows[0].Cells[sl].Value = "1";

            // This dd/MM/yyyy format is replaced by dd-MM-yyyy further down, before the form is
            // shown.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd/MM/yyyy";
            // The picker parses the long date string of CModule.systemDate, so the form opens on
            // that date.
            dtpDate.Text = CModule.systemDate.ToLongDateString();

            g1.Columns[ut].HeaderText = "Unit";
            g1.Columns[skh].HeaderText = "Stock";

            // All columns are centred first, then the name and unit columns are set left and the
            // amount column right.
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Sorting is turned off so row order stays as entered.
            foreach (DataGridViewColumn c in g1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Medical-store mode hides the work-order labels and moves the date and supplier
            // controls into their space. The widths and positions change relative to their current
            // values, so this must run only once.
            if (medicalStore)
            {
                lblWorkOrder.Visible = false;
                lblWorkOrder1.Visible = false;
                lblJobDetails.Visible = false;
                lblDate.Left = lblWorkOrder.Left + 25;
                dtpDate.Left = lblWorkOrder1.Left;
                dtpDate.Width = dtpDate.Width - 8;
                cmbCustomer.Width = cmbCustomer.Width + dtpDate.Width;
                lblSupplier.Left = lblSupplier.Left + 40;
            }
            else
            {
                // Outside medical-store mode the expiry and zero-stock filters are hidden, and
                // tabPage2 is removed further down.
                chkExpired.Visible = false;
                chkZeroStock.Visible = false;
            }
            // This tooltip is replaced further down by a second SetToolTip call on chkExpired.
            toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " +
                    chkExpired.Tag.ToString() + " Months also Listed..[See Rates in Batch");
            toolTip3.SetToolTip(chkZeroStock, "if Ticked, Items with Stock MORE THAN " +
                    txtBh.Tag.ToString() + " Listed..[See Rates in Batch");

            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.GridColor = Color.Bisque;
            g1.DefaultCellStyle.ForeColor = Color.Black;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            // Users cannot edit cells directly. Values change only when code writes them.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;

            // Clicking a g3 header does not reorder rows on its own; sorting happens only when
            // code calls it.
            foreach (DataGridViewColumn c in g3.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            g3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g3.AllowUserToResizeColumns = false;

            g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            lblHelpSub4.Text = "Help: To Give All 'Y', Click on Type[Y/N] Column in the List then Click on All[Y] Button.";
            lblHelp42.Text = "Click S# and Search";
            lblHelpSub4.Tag = "";

            // These keys must be present, because their values are compared with 1 below outside
            // any try.
            String showStock = ConfigurationManager.AppSettings["showStockInOp"];
            String showMrp = ConfigurationManager.AppSettings["showMrpInOp"];
            String showPurRate = ConfigurationManager.AppSettings["showPurRateInOp"];
            String showLCost = ConfigurationManager.AppSettings["showLCostInOp"];
            String showTaxRate = ConfigurationManager.AppSettings["showTaxRateInOp"];
            String showBhMust = ConfigurationManager.AppSettings["showBhMustInOp"];
            String showMfg = ConfigurationManager.AppSettings["showMfgInOp"];
            String s10 = ConfigurationManager.AppSettings["showCatalogueCodeInOp"];
            String s11 = ConfigurationManager.AppSettings["showRackNoInOp"];

            try
            {
                // Print column offsets are copied into the boxes as text. A missing key just
                // leaves a box empty.
                txtColumResolutionOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPorder"];
                txtColumResolutionOffset2.Text = ConfigurationManager.AppSettings["columResnOffsetPorder2"];

                txtProductNameOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPorderProd"];
                txtRateOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPorderRate"];
                txtCodeOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPorderCode"];
                txtAmtOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPorderAmt"];
            }
            catch (Exception)
            {
            }
            // All 19 columns are always added, and hidden ones only get width 0. Each field
            // therefore keeps a fixed subitem index whatever the show settings say: for example,
            // Stock is always index 11 and Tx[%] index 18.
            lvwDetails.Columns.Add("Code", 80, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Mfg Co", showMfg.Equals("1") ? 70 : 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblCc.Text, s10.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Stock", showStock.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("BH", showBhMust.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Rack No", s11.Equals("1") ? 90 : 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("M R P", showMrp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("P/Rate", showPurRate.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("L/Cost", showLCost.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("Tx[%]", showTaxRate.Equals("1") ? 60 : 0, HorizontalAlignment.Center);

            // g2 is a single-row grid with a fixed 35-pixel header.
            g2.RowCount = 1;
            g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            g2.ColumnHeadersHeight = 35;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

            g21.BackgroundColor = this.BackColor;
            g21.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g21.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g21.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g21.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g21.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g21.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g21.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g21.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g21.AllowUserToResizeColumns = false;

            // Each lookup command is prepared once. Fixed values such as location, decimal count
            // and the Y flags are set now, while @pItem, @pDate and similar parameters are added
            // without a value and must be filled before each execute.
            cmdItem.CommandText = "itemDetails_on_item";
            cmdItem.Parameters.Clear();
            cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
            cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            // @pDc passes the decimal count matching fmtStr, either 2 or 3.
            cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdItem.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
            cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdItem.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            cmdIc.CommandText = "itemDetails_on_igCode_itemId";
            cmdIc.Parameters.Clear();
            cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
            cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdIc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
            cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdIc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
            cmdIc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
            cmdCc.Parameters.Clear();
            cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdCc.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdCc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
            cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdCc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
            cmdCc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            // @pProdId and @pCutOffDate stay empty until a batch lookup. @pMinStock is given the
            // string 0, which is converted to the Int type when the command runs.
            cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
            cmdBhNos.Parameters.Clear();
            cmdBhNos.Parameters.Add("@pProdId", SqlDbType.Int);
            cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.Int).Value= DbModule.loginLocationId;
            cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
            cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdBhNos.Parameters.Add("@pMinStock", SqlDbType.Int).Value = "0";

            mainPgbar.Value = 90;
            cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
            cmdBhId.Parameters.Clear();
            cmdBhId.Parameters.Add("@pProdId", SqlDbType.Int);
            cmdBhId.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
            cmdBhId.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;

            cmdCgc.CommandText = "itemDetails_on_CatelogCode";
            cmdCgc.Parameters.Clear();
            cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
            cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
            cmdCgc.Parameters.Add("@pRtp", SqlDbType.TinyInt).Value = 6;
            cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            cmdCgc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "Y";
            cmdCgc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

            // Discount[R] and batchId have width 0, so their values are kept in the popup without
            // being shown.
            lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);

            lvwMfg.Columns.Add("Code", 80, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("Mfg Co", 180, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("MakerId", 0, HorizontalAlignment.Left);

            // The manufacturer lookup needs only the code parameter, which is filled for each
            // search.
            cmdMfg.CommandText = "get_mfg_details_on_code_like";
            cmdMfg.Parameters.Clear();
            cmdMfg.Parameters.Add("@pCode", SqlDbType.VarChar);

            mainPgbar.Value = 100;
            // Codes typed into the manufacturer box are converted to upper case.
            txtMfg.CharacterCasing = CharacterCasing.Upper;
            oldOrderNo = "";

            // The lvwDetails.Left set just after this call is overwritten later with txtIc.Left.
            alignControls();
            lvwDetails.Left = txtIc.Left - 2;
            // Repeats the row 0 start now that layout is done. Any failure is ignored.
            try
            {
                g1.Rows[0].Cells[sl].Value = "1";
                txtSl.Text = "1";
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
            }
            catch (Exception)
            {
            }

            // The filter check box and the four search options share one top position, just below
            // g2.
            chkExpired.Top = g2.Top + 2;
            // This text replaces the tooltip set earlier for chkExpired.
            toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " +
                    chkExpired.Tag.ToString() + " Months period also Listed..[See Opening Stock[Batch]]");
            optCode.Top = chkExpired.Top;
            optPartNo.Top = chkExpired.Top;
            optNameS.Top = chkExpired.Top;
            optNameM.Top = chkExpired.Top;

            lbLHelp.Text = "Help: If Auto ticked,  [Order No] is same as [Approval#].    For additional Orders, 2,3.. will be appended to [Approval#].    To Edit an Order Click on Order No[Search].   [Caution! Control Panel is Enabled, only when Request is Final Approved]";

            // Order, delivery and from dates all use dd-MM-yyyy, and dtpDate3 starts one month
            // before the system date.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();

            dtpDeliveryDate.Format = DateTimePickerFormat.Custom;
            dtpDeliveryDate.CustomFormat = "dd-MM-yyyy";
            dtpDeliveryDate.Text = CModule.systemDate.ToLongDateString();

            dtpDate3.Format = DateTimePickerFormat.Custom;
            dtpDate3.CustomFormat = "dd-MM-yyyy";
            dtpDate3.Text = CModule.systemDate.AddMonths(-1).ToLongDateString();

            // Each popup list is placed under its text box and stays hidden until a search fills
            // it.
            lvwDetails.Left = txtIc.Left;
            lvwDetails.ForeColor = Color.Blue;
            lvwDetails.GridLines = true;
            lvwDetails.Visible = false;

            lvwBatchNos.Left = txtBh.Left;
            lvwBatchNos.ForeColor = Color.Blue;
            lvwBatchNos.GridLines = true;
            lvwBatchNos.Visible = false;

            lvwMfg.Left = txtMfg.Left;
            lvwMfg.ForeColor = Color.Blue;
            lvwMfg.GridLines = true;
            lvwMfg.Visible = false;


            // An exception at any step here, such as a missing image file or a non-numeric
            // position, skips the remaining steps and can leave no search option checked.
            try
            {
                // The image file name depends on DbModule.rensalin, and the first tab reuses the
                // form's image.
                this.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage;
                String productListOn = ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
                // C, N and D pick optCode, optNameS and optNameM, but only when lblCc.Tag is 0.
                // Any other setting value, or any other Tag, falls through to optPartNo.
                if (productListOn.Equals("C") && lblCc.Tag.ToString().Equals("0"))
                {
                    optCode.Checked = true;
                }
                else if (productListOn.Equals("N") && lblCc.Tag.ToString().Equals("0"))
                {
                    optNameS.Checked = true;
                }
                else if (productListOn.Equals("D") && lblCc.Tag.ToString().Equals("0"))
                {
                    optNameM.Checked = true;
                }
                else
                {
                    optPartNo.Checked = true;
                }
                // The horizontal positions of the four options come from settings and must parse
                // as integers.
                optCode.Left = int.Parse(ConfigurationManager.AppSettings["codeLeftPurchase"].ToString());
                optPartNo.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftPurchase"].ToString());
                optNameS.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftPurchase"].ToString());
                optNameM.Left = int.Parse(ConfigurationManager.AppSettings["bTopLeftPurchase"].ToString());
            }
            catch (Exception)
            {
            }
            try
            {
                // tabPage2 is kept only for medical stores.
                if (!medicalStore)
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }

                // In order mode the delivery-number controls are hidden and row 2 of tabTop is
                // shrunk to zero percent and then removed. tabMain's first two rows are then given
                // 12 and 55 percent.
                if (!Tag.ToString().Contains("grn"))
                {
                    lblQy0Help.Visible = false;
                    lblDeliveryNo.Visible = false;
                    txtDeliveryNo.Visible = false;
                    tabTop.RowStyles[2].SizeType = SizeType.Percent;
                    tabTop.RowStyles[2].Height = 0;
                    tabTop.RowStyles.RemoveAt(2);
                    tabMain.RowStyles[0].SizeType = SizeType.Percent;
                    tabMain.RowStyles[0].Height = 12;
                    tabMain.RowStyles[1].SizeType = SizeType.Percent;
                    tabMain.RowStyles[1].Height = 55;
                }
                // Goods-received mode rebuilds the top panel. The tax controls are taken out, and
                // the GRN number label, button, text box and Auto check go into columns 6 and 7 of
                // rows 0 and 1.
                if (Tag.ToString().Contains("grn"))
                {
                    tabTop.Controls.Remove(chkAutoTax);
                    tabTop.Controls.Remove(cmbInterState);
                    chkAutoTax.Visible = false;
                    cmbInterState.Visible = false;

                    tabTop.Controls.Add(lblGrnNo, 6, 0);
                    tabTop.Controls.Add(btnGrnNo, 7, 0);
                    tabTop.Controls.Add(txtGrnNo, 6, 1);
                    tabTop.Controls.Add(chkAuto, 7, 1);
                    chkAuto.Text = "Auto";
                    lblGrnNo.Visible = true;
                    btnGrnNo.Visible = true;
                    txtGrnNo.Visible = true;

                    btnGrnNo.Dock = DockStyle.Fill;
                    chkAsap.Visible = false;
                    lblCurrency.Visible = false;
                    lblHelp0.Text = "";
                    lblJobDetails.Text = "";
                    tabTerms.Visible = false;
                    tabMain.Controls.Remove(tabTerms);

                    // With the terms panel removed, tabMiddle spans two rows to take over its
                    // space.
                    tabMain.SetRowSpan(tabMiddle, 2);
                    lblEmpNo.Text = "*Received by";
                    lblDate.Text = "Received Date";
                    btnPdfOrder.Visible = false;
                    // The order PDF button is swapped for the GRN PDF button at column 3, row 2 of
                    // tabBottom.
                    tabBottom.Controls.Remove(btnPdfOrder);
                    tabBottom.Controls.Add(btnPdfGrn, 3, 2);
                    btnPdfGrn.Visible = true;
                    btnPdfGrn.Dock = DockStyle.Fill;
                }
                else if (chkOrderConditionTyped.Checked)
                {
                    // When order conditions are typed, the remarks panel replaces the terms panel
                    // at column 0, row 2 of tabMain.
                    tabTerms.Visible = false;
                    tabMain.Controls.Remove(tabTerms);
                    tabMain.Controls.Add(tabRemarks, 0, 2);
                    tabRemarks.Dock = DockStyle.Fill;
                    tabRemarks.Visible = true;
                }
            }
            catch (Exception)
            {
            }

            // These are the purchase type choices, and the form starts on the first, Domestic
            // Purchase.
            cmbInterState.Items.Add("Domestic Purchase");
            cmbInterState.Items.Add("Inter State Purchase");
            cmbInterState.Items.Add("Import Purchase");
            lblCurrency.Tag = "0;1";
            // The currency caption takes its name from DbModule.gCurrency.
            lblCurrency.Text = "Currency " + DbModule.gCurrency;
            cmbInterState.SelectedIndex = 0;
            tabMain5.Top = 25;
            // formLoaded becomes true only once setup has finished, and the progress bar is hidden
            // again.
            formLoaded = true;
            mainPgbar.Visible = false;
        }
        
    }
}
