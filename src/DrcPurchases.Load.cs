/*
 * Sets up the DRC purchase form: it loads settings, account names, entry numbers and the customer
 * list from the database, then builds and styles the entry, totals and history grids. The load
 * handler reads every setting through one shared text command, cmdT, over DbModule.con, with three
 * queries run one after another. Each reader is closed before the next query runs. The values it
 * reads are kept in fields, control Tags and autocomplete lists that the form's other handlers
 * read later. The handler steps the main window's progress bar as it goes. Any failure in a
 * guarded block is swallowed, so the form still opens with whatever was set up before the error.
 */
namespace Welsaren {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using it = iTextSharp.text;
    using itpdf = iTextSharp.text.pdf;
    //
    public partial class DrcPurchases : Form {
#region 0-Form Init
        /// <summary>
        /// Adding the composited extended style makes Windows paint the form and all its child
        /// controls bottom-to-top in one double-buffered pass. Together with DoubleBuffered in the
        /// constructor, this cuts flicker when the many grids and panels redraw.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Starts empty and is not assigned anywhere in this part of the form.
        /// </summary>
        private string checkLocation = "";
        /// <summary>
        /// Numeric format string used with string.Format for amounts. It stays empty until the
        /// registry key paisaHas2DigitsOnly is read at load, so formatting before load yields an
        /// empty string.
        /// </summary>
        private string fmtStr = "";
        //
        private short sL = 1;
        private short dt = 2;
        private short pr = 3;
        private short en2 = 7;
        private short en = 4;
        private short dr = 5;
        private short cr = 6;
        private short eb = 8;
        /// <summary>
        /// Six flags that all start false, because a new bool array is zero-filled.
        /// </summary>
        private bool[] entryNoByHand = new bool[6];
        /// <summary>
        /// Column positions in the g42 totals grid. The load handler sizes g42 to am4 + 1, which is
        /// eight columns, and writes its captions at ac4, lx4, qy4 and am4.
        /// </summary>
        private int dt4 = 1;
        private int ac4 = 2;
        private int lx4 = 3;
        private int dr4 = 4;
        private int qy4 = 5;
        private int rt4 = 6;
        private int am4 = 7;
        private int srh2 = 1;
        private int ach2 = 2;
        private int ac2 = 3;
        private int pa2 = 4;
        private int am2 = 5;
        private int pp2 = 6;
        private int slh2 = 7;
        /// <summary>
        /// DoubleBuffered is set after InitializeComponent, so it applies once the designer has
        /// created the controls.
        /// </summary>
        public DrcPurchases() {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// The steps must run in order: registry settings first, then account names keyed by the
        /// ids those settings supply, then entry numbers, then customers, then grid layout, and
        /// finally the initial search. Each later step reads values that an earlier step stored.
        /// </summary>
        private void ReceiptsPayments_Load(object sender, EventArgs e) {
            SqlDataReader dR = null;
            DataGridViewRow dr = null;
            // cmdR and cmdW are stored-procedure commands kept for other handlers. cmdT keeps the
            // default text command type and is reused for every inline query here, so its
            // parameters are cleared before each new query.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            Form f;
            StatusStrip ssTemp;
            // Locates the progress bar as item 3 of the status strip named statusStrip on the open
            // form named MainForm. If that form or strip is not found, the exception is swallowed
            // and mainPgbar keeps its earlier value.
            try {
                f = Application.OpenForms["MainForm"];
                ssTemp = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssTemp.Items[3];
            } catch(Exception) {
            }
            // The maximum is 200, and the handler moves the bar through 25, 100, 150 and 180 as
            // each stage finishes.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string slNoFollowsYear = "";
            string qry = "";
            // The UNION puts registryTable rows and this location's receiptNo and voucherNo rows
            // into one reader. For that to work, select * on registryTable must return exactly two
            // columns, matching fentry and entryValue. Column 0 is the key and column 1 is the
            // value in the loop below.
            try {
                qry="select * from registryTable where fentry in('paisaHas2DigitsOnly','singleRtBook','dfA/cCatId','charity','paymentOnApprovalOnly','askB4SavingIm','slNoFollowsYear','reportContentBold','reportContentSize','showBorderInLogoPdf','discountRcvdId','discountAllowedId','bankChargesCollectedId','bankChargesPaidId','interestPaidAccId','interestReceivedAccId','drcRateToday','purchaseAccId') UNION SELECT fentry,entryValue FROM locations WHERE fentry in('receiptNo','voucherNo') AND locationId=@locationId";
                cmdT.CommandText = qry;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@locationId",DbModule.loginLocationId);
                dR = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while(dR.Read()) {
                    if(dR[0].ToString().Equals("paisaHas2DigitsOnly")) {
                        // A value of "1" gives two decimals and anything else gives three. For
                        // example, 12.5 formats as "12.50" under "1" and as "12.500" otherwise.
                        fmtStr = dR[1].ToString()=="1"?"{0:0.00}":"{0:0.000}";
                    } else if(dR[0].ToString().Equals("paymentOnApprovalOnly")) {
                        // The raw flag is kept in the label's Tag, and later code compares it with
                        // "1".
                        lblApvdAmount0.Tag = dR[1].ToString();
                    } else if(dR[0].ToString().Equals("singleRtBook")) {
                    } else if(dR[0].ToString().Equals("charity")) {
                        // Only the exact string "1" counts as true for these flags. Any other
                        // value, including an empty one, is false.
                        charity=dR[1].ToString()=="1";
                    } else if(dR[0].ToString().Equals("askB4SavingIm")) {
                        askB4SavingIm=dR[1].ToString()=="1";
                    } else if(dR[0].ToString().Equals("reportContentBold")) {
                        reportContentBold=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("showBorderInLogoPdf")) {
                        showBorderInLogoPdf=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("slNoFollowsYear")) {
                        // Kept in a local variable because it is needed only to build entry
                        // numbers, and it is copied into lblEntryNo8.Tag once the loop ends.
                        slNoFollowsYear=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("receiptNo")) {
                        receiptEntryNo=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("voucherNo")) {
                        voucherEntryNo=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("drcRateToday")) {
                        // The day's DRC rate is shown here, and after the loop it becomes the
                        // default rate in txtRate0.
                        txtDayRate0.Text=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("bankChargesPaidId")) {
                        bankChargesPaidId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("bankChargesCollectedId")) {
                        bankChargesCollectedId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("discountRcvdId")) {
                        discountRcvdId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("discountAllowedId")) {
                        discountAllowedId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("interestPaidAccId")) {
                        interestPaidAccId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("interestReceivedAccId")) {
                        interestReceivedAccId=dR[1].ToString();
                    } else if(dR[0].ToString().Equals("purchaseAccId")) {
                        // The purchase account id is stored on the g3 grid's Tag, where other
                        // handlers can read it.
                        g3.Tag=dR[1].ToString();
                    }
                }
                dR.Close();
                // The reader must be closed before cmdT runs another query on the same connection.
                lblEntryNo8.Tag = slNoFollowsYear;
                txtRate0.Text = txtDayRate0.Text;
                // When charity is on, the entry-number keys come from the form's Tag plus a
                // suffix, so a Tag of "X" gives "XRtNo" and "XVrNo". If Tag was never set,
                // ToString throws and the catch skips the rest of the database setup.
                if(charity) {
                    receiptEntryNo = this.Tag.ToString()+"RtNo";
                    voucherEntryNo = this.Tag.ToString()+"VrNo";
                }
                // Each UNION branch tags its rows with a two-letter ftype so the loop can send
                // each name to the right label. Rows are sorted by ftype and then fentry, so the
                // cash-counter captions reach acList in alphabetical order. The pa row appears
                // only when the logged-in user holds the 'Payments without Approval' permission.
                qry=" select 'bp' 'ftype',account 'fentry' from accounts where accId=@bankChargesPaidId"+
                    " UNION select 'bc' 'ftype',account 'fentry' from accounts where accId=@bankChargesCollectedId"+
                    " UNION select 'dr' 'ftype',account 'fentry' from accounts where accId=@discountRcvdId"+
                    " UNION select 'da' 'ftype',account 'fentry' from accounts where accId=@discountAllowedId"+
                    " UNION select 'ip' 'ftype',account 'fentry' from accounts where accId=@interestPaidAccId"+
                    " UNION select 'ir' 'ftype',account 'fentry' from accounts where accId=@interestReceivedAccId"+
                    " UNION select 'ac' 'ftype',fcategory 'fentry' from accountcategories where fcategory<>'Receipt/Payment' "+
                    " UNION  select 'cc' 'ftype',caption 'fentry' from cashCounterCaptions "+
                    " UNION select 'pa' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p "+
                    "on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId "+
                    "where ur.permissionId in (SELECT permissionId FROM permissionss WHERE permission in('Payments without Approval')) "+
                    "and ur.userId=@loginUserId ORDER BY ftype,fentry";
                cmdT.CommandText=qry;
                cmdT.Parameters.Clear();
                // Ids missing from the registry keep their field default of "0" and are sent as
                // that value.
                cmdT.Parameters.AddWithValue("@bankChargesPaidId",bankChargesPaidId);
                cmdT.Parameters.AddWithValue("@bankChargesCollectedId",bankChargesCollectedId);
                cmdT.Parameters.AddWithValue("@discountRcvdId",discountRcvdId);
                cmdT.Parameters.AddWithValue("@discountAllowedId",discountAllowedId);
                cmdT.Parameters.AddWithValue("@interestPaidAccId",interestPaidAccId);
                cmdT.Parameters.AddWithValue("@interestReceivedAccId",interestReceivedAccId);
                cmdT.Parameters.AddWithValue("@loginUserId",DbModule.loginUserId);
                dR=cmdT.ExecuteReader();
                mainPgbar.Value=150;
                while(dR.Read()) {
                    // Rows whose name is NULL, such as an account with a NULL name, are skipped,
                    // so the label keeps its designer text.
                    if(dR[1]!=DBNull.Value) {
                        if(dR["ftype"].ToString().Equals("dr")) {
                            lblAcName.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("bp")) {
                            // The bank-charges-paid account name is shown on two labels.
                            lblAcName2.Text=dR[1].ToString();
                            lblAcName3.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("sa")) {
                            lblAcName4.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("pp")) {
                            lblAcName5.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("da")) {
                            lblAcName6.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("bc")) {
                            lblAcName7.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("pc")) {
                            lblAcName8.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("ip")) {
                            lblAcName9.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("ir")) {
                            lblAcName10.Text=dR[1].ToString();
                        } else if(dR["ftype"].ToString().Equals("cc")) {
                            // Cash-counter captions feed the shared autocomplete list used by both
                            // particulars boxes.
                            acList.Add(dR[1].ToString());
                        } else if(dR["ftype"].ToString().Equals("pa")) {
                            // A Tag of "1" on txtAmount0 records that this user may make payments
                            // without approval.
                            txtAmount0.Tag="1";
                        }
                    }
                }
                dR.Close();
                cmdT.Parameters.Clear();
                // If the paymentOnApprovalOnly key was absent and the Tag is still null, ToString
                // throws and the catch skips everything after this point in the block.
                if(lblApvdAmount0.Tag.ToString().Equals("1")) {
                    txtEntryNo7.Text=DbModule.getEntryNoWithYear2(voucherEntryNo,slNoFollowsYear);
                    txtEntryNo8.Text=txtEntryNo7.Text;
                    mainPgbar.Value=180;
                    // This runs while formLoaded is still false, because formLoaded is first left
                    // true only near the end of the handler.
                    btnEntryNo3_Click(sender,e);
                    formLoaded = true;
                    formLoaded = false;
                }
                // This runs whether or not approval mode is on, so txtEntryNo8 always holds a
                // fresh voucher number built from voucherEntryNo and the slNoFollowsYear setting.
                txtEntryNo8.Text = DbModule.getEntryNoWithYear2(voucherEntryNo,slNoFollowsYear);
                // The placeholder is added first, so it is item 0 in both combos, ahead of the
                // customer names.
                cmbAcName8.Items.Add("-Select One-");
                cmbAcName8.Text="-Select One-";
                cmbAcName4.Items.Add("-Select One-");
                cmbAcName4.Text="-Select One-";
                // Only customers whose csb is 'S' are listed. Column 0 joins accId and custNo with
                // ';' as a key, and column 1 is the customer name.
                qry="select convert(varchar,accId)+';'+custNo,customer from customers c where c.csb in('S')";
                cmdT.CommandText=qry;
                dR=cmdT.ExecuteReader();
                mainPgbar.Value=150;
                while(dR.Read()) {
                    acAcNoList.Add(dR[1].ToString());
                    // The name goes to the autocomplete list and both combos. The key-to-name pair
                    // goes to acAcNoList2 so a chosen name can be traced back to its accId and
                    // custNo.
                    acAcNoList2.Add(dR[0].ToString(),dR[1].ToString());
                    cmbAcName4.Items.Add(dR[1].ToString());
                    cmbAcName8.Items.Add(dR[1].ToString());
                }
                dR.Close();
                // This runs only after acList and acAcNoList have been filled above, so the lists
                // are complete when they are attached.
                setAutoComplete();
            } catch(Exception) {
            }
            // Each picker shows day-month-year. Its Text is set from CModule.systemDate rather
            // than the machine clock.
            dtpDate0.Format = DateTimePickerFormat.Custom;
            dtpDate0.CustomFormat = "dd-MM-yyyy";
            dtpDate0.Text = CModule.systemDate.ToLongDateString();
            dtpDate8.Format = DateTimePickerFormat.Custom;
            dtpDate8.CustomFormat = "dd-MM-yyyy";
            dtpDate8.Text = CModule.systemDate.ToLongDateString();
            dtpFromDate4.Format = DateTimePickerFormat.Custom;
            dtpFromDate4.CustomFormat = "dd-MM-yyyy";
            // The search range starts three months before the system date, shown in the same
            // day-month-year pattern.
            dtpFromDate4.Text=CModule.systemDate.AddMonths(-3).ToString("dd-MM-yyyy");
            dtpToDate4.Format = DateTimePickerFormat.Custom;
            dtpToDate4.CustomFormat = "dd-MM-yyyy";
            dtpToDate4.Text=CModule.systemDate.ToLongDateString();
            float wd=tabMain0.Width;
            // There are three more rows than customers. Columns run from 0 up to srh0, which is
            // eleven in all, and ach0 and srh0 are hidden.
            g0.RowCount = acAcNoList.Count + 3;
            g0.ColumnCount = srh0 + 1;
            txtSl0.Text = "1";
            g0.Columns[ach0].Visible = false;
            g0.Columns[srh0].Visible = false;
            // Row headers and each column width match the width of the entry box above them plus 3
            // pixels, so the grid columns line up under the input boxes.
            g0.RowHeadersWidth = btnX0.Width;
            g0.Columns[sl0].Width = txtSl0.Width + 3;
            g0.Columns[an0].Width = txtAcNo0.Width + 3;
            g0.Columns[ac0].Width = txtAcName0.Width + 3;
            g0.Columns[lx0].Width = txtLatex0.Width + 3;
            g0.Columns[dr0].Width = txtDrcRate0.Width + 3;
            g0.Columns[qy0].Width = txtQty0.Width + 3;
            g0.Columns[rt0].Width = txtRate0.Width + 3;
            g0.Columns[am0].Width = txtAmount0.Width + 3;
            //
            g02.RowCount = 2;
            // The totals grid mirrors g0 column for column. It copies g0's widths and shows its
            // running totals in the column header texts, each starting at "0.00".
            g02.ColumnCount = g0.ColumnCount;
            g02.Columns[ach0].Visible = false;
            for(int i = 0; i < g0.ColumnCount; i++) {
                g02.Columns[i].Width = g0.Columns[i].Width;
            }
            g02.Columns[ac0].HeaderText = "GRAND TOTAL";
            g02.Columns[lx0].HeaderText = "0.00";
            g02.Columns[dr0].HeaderText = "0.00";
            g02.Columns[qy0].HeaderText = "0.00";
            g02.Columns[am0].HeaderText = "0.00";
            g02.Columns[am4].Width = g02.Columns[am4].Width+10;
            // Every row except the last has its cells set to empty strings rather than null, so
            // code that calls ToString on a cell gets "".
            for(int i = 0; i < g0.RowCount - 1; i++) {
                dr = g0.Rows[i];
                for(int j = 0; j < g0.ColumnCount; j++) {
                    dr.Cells[j].Value = "";
                }
            }
            // EditProgrammatically stops users from typing into cells directly, so cell values
            // change only through the form's own code.
            g0.EditMode = DataGridViewEditMode.EditProgrammatically;
            g0.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g0.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif",8,System.Drawing.FontStyle.Bold);
            g0.DefaultCellStyle.Font = new Font("Microsoft Sans Serif",9,System.Drawing.FontStyle.Bold);
            g0.BackgroundColor = this.BackColor;
            g0.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g0.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g0.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g0.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g0.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g0.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g0.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g0.Columns[sl0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The numeric columns, lx0 through am0 (indices 4 to 8), are right-aligned in both the
            // entry grid and its totals grid.
            for(int i = lx0; i <= am0; i++) {
                g0.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g0.Columns[dr0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for(int i = lx0; i <= am0; i++) {
                g02.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g02.Columns[dr0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The two totals columns are made unsortable, so clicking their headers does not
            // reorder the totals row.
            g02.Columns[lx0].SortMode = DataGridViewColumnSortMode.NotSortable;
            g02.Columns[dr0].SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Tab 4
            g4.EditMode = DataGridViewEditMode.EditProgrammatically;
            g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif",8,System.Drawing.FontStyle.Bold);
            g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif",9,System.Drawing.FontStyle.Bold);
            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g4.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //
            g42.RowCount = 2;
            // g42 is sized from am4 rather than from g4, so it has eight columns whatever g4
            // contains.
            g42.ColumnCount = am4 + 1;
            g42.Columns[ac4].HeaderText = "GRAND TOTAL";
            g42.Columns[lx4].HeaderText = "0.00";
            g42.Columns[qy4].HeaderText = "0.00";
            g42.Columns[am4].HeaderText = "0.00";
            g42.Columns[ac4].Width = 350;
            //
            g7.EditMode = DataGridViewEditMode.EditProgrammatically;
            g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif",8,System.Drawing.FontStyle.Bold);
            g7.BackgroundColor = this.BackColor;
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g7.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g7.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif",9,System.Drawing.FontStyle.Bold);
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif",10,System.Drawing.FontStyle.Regular);
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The history grid is given 100 rows. It has columns 0 through srh3, which is eight in
            // all, and srh3 is hidden.
            g3.RowCount = 100;
            g3.ColumnCount = srh3 + 1;
            g3.Columns[srh3].Visible = false;
            for(int i = 0; i < g3.RowCount - 1; i++) {
                dr = g3.Rows[i];
                dr.Cells[sl3].Value = (i + 1).ToString();
                for(int j = 0; j < g3.ColumnCount; j++) {
                    dr.Cells[j].Value = "";
                }
            }
            g3.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for(int i=lx3;i<=am3;i++) {
                g3.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g3.RowHeadersWidth = Convert.ToInt16(this.cmdPlus3.Width) - 4;
            wd=tabMain3.Width;
            // Each width is a share of tabMain3's width plus 2 pixels, and the shares add up to 92
            // percent. For a 1000-pixel tab, the serial column gets 1000*7/100 + 2 = 72 pixels and
            // the amount column gets 222 pixels.
            g3.Columns[sl3].Width = Convert.ToInt16(wd * 7/100) + 2;
            g3.Columns[sl3].HeaderText = "S#";
            g3.Columns[dt3].Width = Convert.ToInt16(wd * 14/100) + 2;
            g3.Columns[dt3].HeaderText = "Date";
            g3.Columns[lx3].Width = Convert.ToInt16(wd * 14/100) + 2;
            g3.Columns[lx3].HeaderText = "Latex [Kg]";
            g3.Columns[dr3].Width = Convert.ToInt16(wd * 11/100) + 2;
            g3.Columns[dr3].HeaderText = "DRC[%]";
            g3.Columns[qy3].Width = Convert.ToInt16(wd * 11/100) + 2;
            g3.Columns[qy3].HeaderText = "Qty [Kg]";
            g3.Columns[rt3].Width = Convert.ToInt16(wd * 13/100) + 2;
            g3.Columns[rt3].HeaderText = "Rate";
            g3.Columns[am3].Width = Convert.ToInt16(wd * 22/100) + 2;
            g3.Columns[am3].HeaderText = "Amount";
            // The one-row totals strip under g3 copies its column widths from sl3 onward and uses
            // the dt3 header to show the caption TOTAL.
            g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g32.RowCount = 1;
            g32.ColumnCount = g3.ColumnCount;
            g32.Columns[dt3].HeaderText = "TOTAL";
            for(int i = sl3; i < g3.ColumnCount; i++) {
                g32.Columns[i].Width = g3.Columns[i].Width;
            }
            for(int i = lx3; i <= am3; i++) {
                g32.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g32.Columns[dr3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g32.Columns[lx3].SortMode = DataGridViewColumnSortMode.NotSortable;
            g32.Columns[srh3].Visible = false;
            g32.Columns[dr3].SortMode = DataGridViewColumnSortMode.NotSortable;
            try {
                // Image.FromFile throws if the chosen file is missing. Because the tab removals
                // come after it in the same try, a missing image also leaves tabPage2 and tabPage5
                // visible.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin?"veltenex2.jpg":"frntlogo3.jpg"));
                this.tabPage0.BackgroundImage = this.BackgroundImage;
                this.tabPage2.BackgroundImage = this.BackgroundImage;
                this.tabPage3.BackgroundImage = this.BackgroundImage;
                this.tabPage5.BackgroundImage = this.BackgroundImage;
                this.tabControl1.TabPages.Remove(tabPage2);
                this.tabControl1.TabPages.Remove(tabPage5);
            } catch(Exception) {
            }
            lblHelp0.Text= "Type Farmer Name under Customer/Suppler, Latex Qty [in Kg] under Latex, DRC[%] and KG Rate, one by one, Finally Click OK";
            lblHelp3.Text = "How to Make Settlement? 1.Select Farmer Name under Customer/Suppler  2.Type Amount under Payment  3.Click OK [To Edit, Click HELP]";
            // formLoaded is set before the first search, so handlers that check it treat the form
            // as loaded from then on. searchActive is still true during that search and is cleared
            // only after it returns.
            formLoaded = true;
            btnSearch0_Click(sender,e);
            searchActive=false;
            mainPgbar.Visible=false;
        }
        private void btExit_Click(object sender, EventArgs e) {
            this.Close();
        }
#region 2-Receipts-Payments
        /// <summary>
        /// Handles both txtAmount7 and txtPayment8. It lets through digits, backspace and a single
        /// decimal point, and rejects a second point once the text already contains one.
        /// </summary>
        private void txtAmount1_KeyPress(object sender, KeyPressEventArgs e) {
            // confines the text box to accept digits only
            try {
                if(sender==txtAmount7) {
                    if(!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar.ToString()!=".") {
                        e.Handled = true;
                    } else if(txtAmount7.Text.Contains(".") && e.KeyChar.ToString()==".") {
                        e.Handled = true;
                    }
                } else if(sender==txtPayment8) {
                    if(!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar.ToString()!=".") {
                        e.Handled = true;
                    } else if(txtPayment8.Text.Contains(".") && e.KeyChar.ToString()==".") {
                        e.Handled = true;
                    }
                }
            } catch(Exception) {
            }
        }
        /// <summary>
        /// On leaving either box, empty text becomes a formatted zero and other text is parsed and
        /// reformatted with fmtStr. The matching totals are then recalculated.
        /// </summary>
        private void txtAmount1_Leave(object sender, EventArgs e) {
            try {
                if(sender==txtAmount7) {
                    if(txtAmount7.Text.Equals("")) {
                        txtAmount7.Text = string.Format(fmtStr,0);
                    } else {
                        // A lone "." or other unparsable text makes float.Parse throw. The catch
                        // then leaves the text unchanged and findTotals2 is not called.
                        txtAmount7.Text = string.Format(fmtStr,float.Parse(txtAmount7.Text));
                    }
                    findTotals2();
                } else if(sender==txtPayment8) {
                    if(txtPayment8.Text.Equals("")) {
                        txtPayment8.Text = string.Format(fmtStr,0);
                    } else {
                        txtPayment8.Text = string.Format(fmtStr,float.Parse(txtPayment8.Text));
                    }
                    // findTotals3 runs only after the payment text has been reformatted, so it
                    // reads the normalized value.
                    findTotals3(false,true);
                }
            } catch(Exception) {
            }
        }
        private void txtReceiptNo_MouseLeave(object sender, EventArgs e) {
            this.lblHelp.Text="";
        }
        /// <summary>
        /// Setting ThrowException to false stops the grid from raising a data error for a bad cell
        /// value.
        /// </summary>
        private void g1_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.ThrowException = false;
        }
        private void btnPrinterSettings_Click(object sender, EventArgs e) {
            try {
                // Each click opens a new, modeless PrinterSetting window.
                PrinterSetting printerSetting=new PrinterSetting();
                printerSetting.Show();
            } catch(Exception) {
            }
        }
        /// <summary>
        /// Builds a step-by-step help text for setting up accounts and shows it in a message box.
        /// </summary>
        private void btnAcHelp_Click(object sender, EventArgs e) {
            string str="";
            str+="Step 1. Click New A/c,"+
                "  Add Income/Expense A/c [See the Help given in that Page]"+
                "\n"+"\n"+"\n";
            str+="Step 2. Click A/c Category"+
                "        Select Account Category [ex., GENERAL],"+
                "\n"+"       "+
                "Press Y Against the desired A/c"+
                "    under Type[Y/N] & Rcpt/Pymnt[Y/N]"+
                "\n"+"         Then Click OK"+
                "\n"+"\n"+"[Note:  if Y not given under Rcpt/Pymnt, then A/c will not appear in this Page]"+
                "\n"+"\n"+"\n";
            str+="Step 3.  Type transactions in this page [See Help? for more details]"+
              "\n"+"\n"+"\n";
            str+="[Note: Sales/Purchases, Payment from/to Customers/Suppliers does not appear here]"+
                "To see all transactions for the Day, click [Transaction Summary]";
            MessageBox.Show(str,"[Help?]");
        }
        /// <summary>
        /// Both particulars boxes share acList. The purchase account-name box uses acAcNoList, the
        /// customer names loaded at form start.
        /// </summary>
        private void setAutoComplete() {
            //Add for Payments/Receipts
            txtParticulars7.AutoCompleteMode=AutoCompleteMode.SuggestAppend;
            txtParticulars7.AutoCompleteSource=AutoCompleteSource.CustomSource;
            txtParticulars7.AutoCompleteCustomSource=acList;
            txtParticulars8.AutoCompleteMode=AutoCompleteMode.SuggestAppend;
            txtParticulars8.AutoCompleteSource=AutoCompleteSource.CustomSource;
            txtParticulars8.AutoCompleteCustomSource=acList;
            //Add for Purchases
            txtAcName0.AutoCompleteMode=AutoCompleteMode.SuggestAppend;
            txtAcName0.AutoCompleteSource=AutoCompleteSource.CustomSource;
            txtAcName0.AutoCompleteCustomSource=acAcNoList;
        }
        /// <summary>
        /// Holds cash-counter captions in the order the second load query returns them.
        /// </summary>
        private AutoCompleteStringCollection acList=new AutoCompleteStringCollection();
        /// <summary>
        /// These keys are read from the location's receiptNo and voucherNo rows, or rebuilt from
        /// the form Tag when charity is on. voucherEntryNo is the key passed to
        /// getEntryNoWithYear2.
        /// </summary>
        private string receiptEntryNo="";
        private string voucherEntryNo="";
#endregion
        /// <summary>
        /// Report settings are kept as the raw registry text, and "0" is used when the key is
        /// absent.
        /// </summary>
        private string reportContentBold="0";
        private string showBorderInLogoPdf="0";
        /// <summary>
        /// Defaults to true, and is turned off only when the registry value is something other than
        /// "1".
        /// </summary>
        private bool askB4SavingIm=true;
#region 0-Purchases
        /// <summary>
        /// acAcNoList holds customer names for autocomplete. acAcNoList2 maps each "accId;custNo"
        /// key to its name.
        /// </summary>
        private AutoCompleteStringCollection acAcNoList=new AutoCompleteStringCollection();
        private ExtendedHashTable acAcNoList2 = new ExtendedHashTable();
        /// <summary>
        /// Column positions for the g0 entry grid and its totals grid g02. Column 0 is the serial
        /// column, and srh0 is the last, hidden column.
        /// </summary>
        private int ach0=1;
        private int an0=2;
        private int ac0=3;
        private int lx0=4;
        private int dr0=5;
        private int qy0=6;
        private int rt0=7;
        private int am0=8;
        private int cl0=9;
        private int srh0=10;
        /// <summary>
        /// Column positions for the g3 history grid and its totals strip g32. Column 0 is the
        /// serial column, and srh3 is the last, hidden column.
        /// </summary>
        private int dt3 = 1;
        private int lx3 = 2;
        private int dr3 = 3;
        private int qy3 = 4;
        private int rt3 = 5;
        private int am3 = 6;
        private int srh3 = 7;
        /// <summary>
        /// Starts true so the search run at the end of load happens with it set, and the load
        /// handler clears it afterward.
        /// </summary>
        private bool searchActive = true;
        private string prevAcName="";
        private string prevLetter4="";
        private string prevLetter8="";
#endregion
        /// <summary>
        /// Account ids default to "0". They are replaced from the registry at load and sent as
        /// parameters to the account-name query.
        /// </summary>
        private string bankChargesPaidId="0";
        private string bankChargesCollectedId="0";
        private string discountRcvdId="0";
        private string discountAllowedId="0";
        private string interestPaidAccId="0";
        private string interestReceivedAccId="0";

#endregion
    }
}
