/*
 * Sets up the transaction summary form when it loads. It creates three commands on the shared
 * DbModule.con and styles and sizes the report grids along with their one-row total grids. It
 * reads registry settings that set the number format, the default category, some column captions
 * and which tabs stay, fills the user and category pickers, and then removes the tabs that do not
 * apply. Several settings are kept in control Tag properties and read back later in this same
 * method, so the registry read has to run before the grid and tab code that uses them. The main
 * form's progress bar moves forward through these stages and is hidden at the end, when formLoaded
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing;

namespace Welsaren
{
    public partial class TransactionSummary : Form
    {  
        private void transactionSummary_Load(object sender, EventArgs e)
        {
            // cmdR and cmdW are set up for stored procedures and cmdT for plain SQL text. All
            // three share the one connection DbModule.con, and SqlClient allows only one open data
            // reader per connection here, which is why each reader below is closed before the next
            // ExecuteReader.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            SqlDataReader dr = null;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                // Finds the open main form by name and takes item index 3 of its status strip as
                // the progress bar. Any exception on the way, such as no form by that name or a
                // different item type at that index, is caught and ignored.
                Form frmH = Application.OpenForms["MainForm"];
                StatusStrip status = (StatusStrip)frmH.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)status.Items[3];
            }
            catch (Exception ex) { }


            // The bar runs on a 0 to 200 scale. It is set to 25 now, 100 after the registry query
            // and 150 after the lookup query, and it is hidden when the method ends.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;


            // The custom format only changes how the date is shown, as day-month-year with dashes.
            // The Text assignments below parse the long date string of CModule.systemDate, so both
            // pickers start on the system date.
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";

            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";

            dtpFrom.Text = CModule.systemDate.ToLongDateString();
            dtpTo.Text = CModule.systemDate.ToLongDateString();


            // A second pair of range pickers, set up the same way and also starting on the system
            // date.
            dtpFrom5.Format = DateTimePickerFormat.Custom;
            dtpFrom5.CustomFormat = "dd-MM-yyyy";

            dtpTo5.Format = DateTimePickerFormat.Custom;
            dtpTo5.CustomFormat = "dd-MM-yyyy";

            dtpFrom5.Text = CModule.systemDate.ToLongDateString();
            dtpTo5.Text = CModule.systemDate.ToLongDateString();


            // Column widths are percentages of the grid's width at load time. For a grid 800
            // pixels wide, S# gets 800*8/100 = 64, the head column 304, Receipt and Payment 120
            // each and Balance 144, which together fill 94 percent. Convert.ToInt16 rounds each
            // float to whole pixels.
            float wth = g1.Width;
            g1.RowCount = 100;
            // ColumnCount is ba + 1, so ba is the last column index, and every other column index
            // used on g1 must be below it.
            g1.ColumnCount = ba + 1;

            // Column ach is kept but hidden with zero width. The totals grid hides the same index.
            g1.Columns[ach].Width = 0;
            g1.Columns[ach].Visible = false;            
            //others are shown
            g1.Columns[sL1].HeaderText = "S#";
            g1.Columns[sL1].Width = Convert.ToInt16(wth * 8 / 100);
            g1.Columns[ac].HeaderText = "Receipt/Payment Head";
            g1.Columns[ac].Width = Convert.ToInt16(wth * 38 / 100);
            g1.Columns[dr1].HeaderText = "Receipt";
            g1.Columns[dr1].Width = Convert.ToInt16(wth * 15 / 100);
            g1.Columns[cr1].HeaderText = "Payment";
            g1.Columns[cr1].Width = Convert.ToInt16(wth * 15 / 100);
            g1.Columns[ba].HeaderText = "Balance";
            g1.Columns[ba].Width = Convert.ToInt16(wth * 18 / 100);          
            
            // Cells can change only from code, not from typing in the grid.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);                                    
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

            g1.Columns[sL1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;         
           
            g1.Columns[dr1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[cr1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[ba].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;          

            // g12 is a one-row grid with the same column count as g1, so its columns line up under
            // g1's. Its TOTAL caption sits over the ac column.
            g12.ColumnCount = g1.ColumnCount;
            g12.RowCount = 1;
            
            g12.Columns[ach].Visible = false;
            g12.Columns[ac].HeaderText = "TOTAL";
            // The last column is made 20 pixels wider than g1's Balance column. The loop below
            // copies widths only up to index ColumnCount - 2, so this width on the last column is
            // kept.
            g12.Columns[ba].Width = g1.Columns[ba].Width  + 20;

            g12.Columns[ac].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g12.Columns[dr1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g12.Columns[cr1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g12.Columns[ba].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            g12.Columns[dr1].SortMode = DataGridViewColumnSortMode.NotSortable;
            g12.Columns[cr1].SortMode = DataGridViewColumnSortMode.NotSortable;
            g12.Columns[ba].SortMode = DataGridViewColumnSortMode.NotSortable;


            g12.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);                                    
            // Copying the widths keeps each total cell directly under the g1 column it belongs to.
            for(int i=0;i<g1.ColumnCount-1;i++)
            {
               g12.Columns[i].Width = g1.Columns[i].Width;
            }

            //CASH BOOK
            g13.RowCount=100;
            // g13 is laid out the same way as g1, with eb as its last index. Its six percentages
            // add up to 96, so for 800 pixels the widths are 56, 64, 296, 112, 112 and 128.
            g13.ColumnCount = eb + 1 ;
            wth = g13.Width;
            
            g13.Columns[sL2].HeaderText = "S#";
            g13.Columns[sL2].Width = Convert.ToInt16(wth * 7 / 100);
            g13.Columns[dt].HeaderText = "Date";
            g13.Columns[dt].Width = Convert.ToInt16(wth * 8 / 100);
            g13.Columns[en].HeaderText = "Particulars";
            g13.Columns[en].Width = Convert.ToInt16(wth * 37 / 100);
            g13.Columns[dr2].HeaderText = "Receipt";
            g13.Columns[dr2].Width = Convert.ToInt16(wth * 14 / 100);
            g13.Columns[cr2].HeaderText = "Payment";
            g13.Columns[cr2].Width = Convert.ToInt16(wth * 14 / 100);
            g13.Columns[eb].HeaderText = "Entered by";
            g13.Columns[eb].Width = Convert.ToInt16(wth * 16 / 100);            

            g13.EditMode = DataGridViewEditMode.EditProgrammatically;
            g13.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g13.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);                                    
            g13.BackgroundColor = this.BackColor;
            g13.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g13.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g13.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g13.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g13.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g13.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g13.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

            g13.Columns[sL2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g13.Columns[dr2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g13.Columns[cr2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g13.Columns[eb].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            g13.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g13.AllowUserToResizeColumns = false;

            // g14 pairs with g13 as g12 pairs with g1: one row, the same column count, TOTAL over
            // the en column, and a last column 20 pixels wider than g13's.
            g14.ColumnCount = g13.ColumnCount;
            g14.RowCount = 1;            
            g14.Columns[en].HeaderText = "TOTAL";
            g14.Columns[eb].Width = g13.Columns[eb].Width + 20;

            g14.Columns[en].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g14.Columns[dr2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g14.Columns[cr2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            g14.Columns[dr2].SortMode = DataGridViewColumnSortMode.NotSortable;
            g14.Columns[cr2].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            g14.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);   
            // Stops before the last column, so the wider width set above stays in place.
            for (int i = 0; i < g13.ColumnCount - 1; i++)
            {
                g14.Columns[i].Width = g13.Columns[i].Width ;
            }

            //DAY BOOK
            //date grid
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            // g3 gets only the common colours, header font and header alignment shared by the
            // other grids.
            g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //accountHead grid
            g33.EditMode = DataGridViewEditMode.EditProgrammatically;
            // g33 receives the same shared styling as g3.
            g33.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g33.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g33.BackgroundColor = this.BackColor;
            g33.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g33.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g33.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g33.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g33.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g33.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //OpCash Balance emtry & Closecash Balance

            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            // g5 gets the shared styling and also turns off wrapping inside cells.
            g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g5.BackgroundColor = this.BackColor;
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g5.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g5.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

            try
            {
                // Reads registry rows with the listed keys. The loop matches column 0 against a
                // key and takes column 1 as the value, and it acts on eight of the listed keys.
                // Several values are kept in a control's Tag so later code can read them without
                // another query.
                String progSql = "select * from registryTable where fentry in('paisaHas2DigitsOnly','dfA/cCatId','hospital','charity','paymentOnApprovalOnly','orderAdvReceived','jewellery','askB4SavingIm','tranSummaryProdCost','reportContentBold','reportContentSize','showBorderInLogoPdf','todaysOpCashBalance','runningCashBalanceMethod')";
                cmdT.CommandText = progSql;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // A value of "1" selects two decimal places; any other value selects
                        // three. If the row is absent, fmtStr keeps whatever value it held before.
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";                        
                    }
                    else if(dr[0].ToString().Equals("dfA/cCatId"))
                    {
                        // The default category id. It is passed as @catId in the next query.
                        cmbCategory.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("hospital"))
                    {
                        // The hospital value. "0" removes tabPage3 at the end of the method.
                        tabMain3.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("orderAdvReceived"))
                    {
                        // The orderAdvReceived value. "1" marks entry type 41 as shown in the next
                        // batch.
                        btnSearch2.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("tranSummaryProdCost"))
                    {
                        // The tranSummaryProdCost value becomes the caption of g2's column 6.
                        g2.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("todaysOpCashBalance"))
                    {
                        // The opening cash balance text. It is copied into the text box once the
                        // reader is closed.
                        txtOpCashBalance.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("runningCashBalanceMethod"))
                    {
                        // When this box is checked, tabPage4 is removed at the end of the method.
                        chkRunningCbMethod.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if(dr[0].ToString().Equals("jewellery"))
                    {
                        jewellery = dr[1].ToString() == "1" ? true:false;
                    }
                }
                // Must close before cmdT opens its next reader on the same connection.
                dr.Close();
                txtOpCashBalance.Text = txtOpCashBalance.Tag.ToString();

                // pdc follows fmtStr: "{0:0.00}" gives "2" and any other format gives "3".
                pdc = fmtStr == "{0:0.00}" ? "2" : "3";

                // The user pickers start with a "-Select One-" entry carrying id 0, which is shown
                // until a real choice is made.
                cmbUser.Items.Add(new DataItem(0, "-Select One-"));
                cmbUser2.Items.Add(new DataItem(0, "-Select One-"));
                cmbUser.Text = "-Select One-"; 
                cmbUser5.Items.Add(new DataItem(0, "-Select One-"));
                cmbUser2.Text = "-Select One-";
                cmbUser5.Text = "-Select One-";

                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";

                cmbUser5.Items.Add("-Select One-"); 
                cmbCategory2.Items.Add("-Select One-");
                cmbCategory2.Text = "-Select One-";

                // One batch. The update runs first, so the 'ts' part of the select already sees
                // the new show flag for type 41. Each selected row is tagged by ftype: 'ac' for
                // every category, 'us' for every user as "id:name", 'lg' for the logged-in user's
                // name, 'ts' for each shown entry type id and 'az' for the default category's
                // name. ORDER BY ftype returns 'ac' rows before 'az', and UNION drops duplicate
                // rows.
                progSql = "update tranSummaryEntry set show='" + (btnSearch2.Tag.ToString().Equals("1") ? "Y" : "N") + "' where typeId=41;";
                progSql += "select 'ac' 'ftype',fcategory 'fentry' from accountcategories UNION select 'us' 'ftype',convert(varchar,userId)+':'+usar 'fentry' FROM users UNION select 'lg' 'ftype',usar 'particulars' from users where userId=@userId UNION select 'ts' 'ftype',convert(varchar,typeId) 'fentry' FROM tranSummaryEntry where show='Y' UNION select 'az' 'ftype',fcategory 'fentry' from accountcategories where catId=@catId ORDER BY ftype,fentry";
                cmdT.CommandText = progSql;
                cmdT.Parameters.Clear();
                // Both values are passed as parameters. @catId carries the id string taken from
                // the registry.
                cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
                cmdT.Parameters.AddWithValue("@catId", cmbCategory.Tag.ToString());
                
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                String codes = ";";
                String[] kv=null;
                while (dr.Read())
                {
                    // Rows whose value column is null are skipped.
                    if (dr[1] != DBNull.Value)
                    {
                        if (dr["ftype"].Equals("ac"))
                        {
                            cmbCategory.Items.Add(dr[1].ToString());
                            cmbCategory2.Items.Add(dr[1].ToString());
                        }
                        else if (dr["ftype"].Equals("us"))
                        {
                            // A user row such as "7:abc" splits into id 7 and name "abc". If the
                            // part before the colon is not a number, int.Parse throws, which ends
                            // the loop through the catch below.
                            kv = dr[1].ToString().Split(':');
                            cmbUser.Items.Add(new DataItem(int.Parse(kv[0]), kv[1]));
                            cmbUser2.Items.Add(new DataItem(int.Parse(kv[0]), kv[1]));
                            cmbUser5.Items.Add(new DataItem(int.Parse(kv[0]), kv[1]));
                        }
                        else if(dr["ftype"].Equals("az"))
                        {
                            // This runs after the 'ac' rows, so the name being set is already an
                            // item in both category lists.
                            cmbCategory.Text = dr[1].ToString();
                            cmbCategory2.Text = dr[1].ToString();
                        }
                        else if(dr["ftype"].Equals("ts"))
                        {
                            // Each id is added followed by a semicolon after the leading one. For
                            // ids 3 and 41 the result is ";3;41;", so every id is enclosed by
                            // semicolons on both sides.
                            codes += dr[1].ToString() + ";";
                        }
                        else if (dr["ftype"].Equals("lg"))
                        {
                            // The logged-in user's name is kept here for the user lock below.
                            cmbUser.Tag = dr[1].ToString();
                        }                                              
                    }
                }
                dr.Close();
                cmdT.Parameters.Clear();
                // The list of shown entry type ids is stored on g23 for later handlers.
                g23.Tag = codes;

                // Users with an id above 2 are fixed to their own name in all three user pickers
                // and cannot change it. Ids 1 and 2 keep a free choice.
                if (DbModule.loginUserId > 2)
                {
                    cmbUser.Text = cmbUser.Tag.ToString();
                    cmbUser.Enabled = false;
                    cmbUser2.Text = cmbUser.Text;
                    cmbUser2.Enabled = false;
                    cmbUser5.Text = cmbUser.Text;
                    cmbUser5.Enabled = false;
                }
            }
            catch (Exception ex) { }

                // This block sits outside the try, so it runs even when the registry or lookup
                // queries fail.
                dtpFrom2.Format = DateTimePickerFormat.Custom;
                dtpFrom2.CustomFormat = "dd-MM-yyyy";

                dtpTo2.Format = DateTimePickerFormat.Custom;
                dtpTo2.CustomFormat = "dd-MM-yyyy";

                dtpFrom2.Text = CModule.systemDate.ToLongDateString();
                dtpTo2.Text = CModule.systemDate.ToLongDateString();


                // g2's last index is rd2. Column 1 is hidden, captions are fixed for indexes 2 to
                // 9 and rd2, and widths are again percentages of the grid width.
                wth = g2.Width;
                g2.RowCount = 100;
                g2.ColumnCount = rd2 + 1;

                //column 1 is hidden
                g2.Columns[1].Visible = false;

                //others are shown
                g2.Columns[sL2].HeaderText = "S#";
                g2.Columns[sL2].Width = Convert.ToInt16(wth * 5 / 100);
                g2.Columns[2].HeaderText = "Particulars";
                g2.Columns[2].Width = Convert.ToInt16(wth * 25 / 100);
                g2.Columns[3].HeaderText = "Receipt";
                g2.Columns[3].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[4].HeaderText = "Payment";
                g2.Columns[4].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[5].HeaderText = "Net Amount";
                g2.Columns[5].Width = Convert.ToInt16(wth * 12 / 100);
                // The caption comes from the registry value stored in g2.Tag during the first
                // query.
                g2.Columns[6].HeaderText = g2.Tag.ToString();
                g2.Columns[6].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[7].HeaderText = "C/Discount";
                g2.Columns[7].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[8].HeaderText = "Expense 1";
                g2.Columns[8].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[9].HeaderText = "Expense 2";
                g2.Columns[9].Width = Convert.ToInt16(wth * 12 / 100);
                g2.Columns[rd2].HeaderText = "Rounded";
                g2.Columns[rd2].Width = Convert.ToInt16(wth * 12 / 100);
                                

                g2.EditMode = DataGridViewEditMode.EditProgrammatically;
                g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                g2.DefaultCellStyle.Font =  new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g2.BackgroundColor = this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Every column from index 3 through rd2 holds an amount, so each one is
                // right-aligned.
                for (int i = 3; i <= rd2; i++)
                {
                    g2.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }                

                g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g2.AllowUserToResizeColumns = true;

                // g22 copies every width of g2, including the last, unlike g12 and g14, and hides
                // column 1 to match.
                g22.ColumnCount = g2.ColumnCount;
                g22.Columns[1].Visible = false;
                for (int i = 0; i < g2.ColumnCount; i++)
                {
                    g22.Columns[i].Width = g2.Columns[i].Width;
                }



                g22.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g22.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g22.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                g22.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                g22.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                
                // g23 gets the shared styling with slightly larger fonts and, like g2, lets the
                // user resize columns.
                g23.EditMode = DataGridViewEditMode.EditProgrammatically;
                g23.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g23.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g23.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);                
                g23.BackgroundColor = this.BackColor;
                g23.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g23.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g23.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g23.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
                g23.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g23.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g23.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g23.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g23.AllowUserToResizeColumns = true;

            try
            {
                // The image file is read from the Images folder beside the executable.
                // DbModule.rensalin picks which file.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                // The same image serves the form and the first two tab pages.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;

                // In trading mode tabPage2 is selected before tabPage1 is removed, so a remaining
                // page is active. Otherwise tabPage2 is removed.
                if (DbModule.trading)
                {
                    tabControl1.SelectedTab = tabPage2;
                    tabControl1.TabPages.Remove(tabPage1);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }

                // tabPage3 is dropped in trading mode or when the hospital value is "0", and
                // tabPage4 is dropped when the running cash balance method is on.
                if (DbModule.trading || tabMain3.Tag.ToString().Equals("0"))
                {
                    tabControl1.TabPages.Remove(tabPage3);
                }
                if (chkRunningCbMethod.Checked)
                {
                    tabControl1.TabPages.Remove(tabPage4);
                }
            }
            catch (Exception ex) { }
            
            // Set only after all setup above has run, so any check of formLoaded sees false while
            // the form is still being prepared.
            formLoaded = true;
            mainPgbar.Visible = false;
        }
    }
}
