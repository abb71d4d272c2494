/*
 * A two-tab history screen for rental stock and customers, reading everything from SQL Server
 * through commands on the shared DbModule.con. Units_Load styles the grids, builds the one-row
 * footers g42 and g53 that show totals in a column header, and runs one batched query for the
 * default customer letter, the customer list and the starting category name before showItems fills
 * the category and item combos. On the stock tab, picking a category refills items, picking an
 * item lists its stock codes in g5, clicking one copies its code, and Search lists each issue of
 * that code in g52. On the customer tab, leaving the letter box reloads customers, Search unions
 * outstanding issues, returns, sales and payments into g4, and To Excel writes g4 to a workbook.
 * The combo handlers stay idle until formLoaded is set, and each handler shows mainPgbar while it
 * works.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using System.Runtime.CompilerServices;
using ExcelLibrary;

namespace Welsaren
{
    public partial class RentItemHistory : Form
    {
        public RentItemHistory()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Adds the composited extended style to whatever the base form requests; the OR keeps the
        /// other style bits, and together with DoubleBuffered the form and its child controls paint
        /// through an off-screen buffer.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                ret.ExStyle = ret.ExStyle | 0x02000000; // Turn on WS_EX_COMPOSITED
                return ret;
            }
        }

        /// <summary>
        /// Stays false until the end of Units_Load, and both combo SelectedIndexChanged handlers
        /// test it, so clearing and refilling the combos during load runs no queries.
        /// </summary>
        bool formLoaded = false;

        /// <summary>
        /// Units_Load sets cmdR and cmdW up as stored-procedure commands and cmdT as a text
        /// command; cmdR serves the customer reload in txtLetter4_Leave and cmdT every other query
        /// here, so the Search handlers clear its parameters before adding their own.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;

        String fmtStr = "{0:0.00}";
        /// <summary>
        /// Progress bar taken from the main form's status strip; each handler sets its maximum to
        /// 200, shows it at 25, moves it to 125 or 155 after the query and hides it at the end.
        /// </summary>
        private ToolStripProgressBar mainPgbar;

        private void Units_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the open form named MainForm and takes item index 3 of its statusStrip;
                // an exception here is caught and ignored.
                Form oApp = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)oApp.Controls["statusStrip"];
                mainPgbar=(ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception ex)
            {
            }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                // The connection is used as it is and never opened here, so DbModule.con must
                // already be open when ExecuteReader or Fill runs on these commands.
                cmdR = new SqlCommand();
                cmdR.Connection = DbModule.con;
                cmdR.CommandType = CommandType.StoredProcedure;
                cmdW = new SqlCommand();
                cmdW.Connection = DbModule.con;
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;

                // EditProgrammatically keeps users from editing cells, and Programmatic sort mode
                // stops header clicks from sorting; the loop reaches only columns present now, so
                // columns created later by binding keep their default sort mode.
                g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g4.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g4.BackgroundColor = this.BackColor;
                g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn c in g4.Columns) c.SortMode = DataGridViewColumnSortMode.Programmatic;


                // g42 is a one-row footer: column 2 carries the label and header 7 carries the
                // running total. btnSearch4 resizes it to g4's columns.
                // Columns first: on a shown grid, Mono gives a row made before its columns one cell.
                g42.ColumnCount = 8;
                g42.RowCount = 1;
                g42.Columns[2].HeaderText = "GRAND TOTAL";
                g42.Columns[2].Width = 400;
                g42.Columns[7].HeaderText = "0.00";

                // g5 and g52 get the same styling as g4; g53 gets none.
                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g5.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g5.BackgroundColor = this.BackColor;
                g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn c in g5.Columns) c.SortMode = DataGridViewColumnSortMode.Programmatic;

                g52.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g52.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g52.BackgroundColor = this.BackColor;
                g52.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g52.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g52.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g52.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g52.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g52.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g52.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn c in g52.Columns) c.SortMode = DataGridViewColumnSortMode.Programmatic;

                // g53 is the same kind of footer for g52, with the label in column 4, and g52's nine
                // columns: on a shown grid, Mono gives a column added later no cell in this row.
                g53.ColumnCount = 9;
                g53.RowCount = 1;
                g53.Columns[4].HeaderText = "GRAND TOTAL";
                g53.Columns[4].Width = 400;
                g53.Columns[7].HeaderText = "0.00";


                // Returns (ftype, fentry) pairs: the two registry settings keyed by their own
                // names, the name of the category whose id is in cmbCategory5.Tag tagged 'cy', and
                // customers of type C or B whose name starts with the default letter tagged 'cu'.
                // A letter of '*' makes the pattern '%', so every such customer is listed; a
                // letter 'A' gives 'A%'.
                cmdT.CommandText = "declare @pCustLetter char(1);set @pCustLetter=(select entryvalue from registryTable where fentry='dfCustomerLetter');"+
                "select fentry 'ftype',entryvalue 'fentry' from registryTable where fentry in('dfCustomerLetter','showCustomerListOnLetter') "+
                "UNION SELECT 'cy' 'ftype',fcategory 'fentry' from rentcategory where catId="+cmbCategory5.Tag.ToString()+" "+
                "UNION select 'cu' 'ftype',customer 'fentry' from customers where csb in('C','B') AND customer like case when @pCustLetter='*' then '' else @pCustLetter end+'%'";

               
                SqlDataReader dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (dr.Read())
                {
                    // Rows are told apart by the first column; the category name is kept in
                    // lblCategory5.Tag for showItems to select, and the flag becomes true only for
                    // the exact text "1".
                    if (dr[0].ToString().Equals("cy")) lblCategory5.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("dfCustomerLetter")) txtLetter4.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("cu"))
                    {
                        cmbSaleTo4.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("showCustomerListOnLetter")) showCustomerListOnLetter = dr[1].ToString() == "1" ? true : false;
                }
                dr.Close();
                // Runs after the reader is closed, because showItems issues another query on the
                // same connection, and after lblCategory5.Tag is set, because it selects that name
                // in cmbCategory5.
                showItems();
                // The sentinel is added after the customers and selected; the list is not sorted,
                // so it sits at the end, and btnSearch4 refuses to search while it is chosen.
                cmbSaleTo4.Items.Add("-Select One-");
                cmbSaleTo4.Text = "-Select One-";
                
                dtpFrom4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpFrom4.CustomFormat = "dd-MM-yyyy";
                // Starts the range on day 1 of the system month: month 3 of year Y gives the text
                // "01-3-Y", which the picker parses; the To picker takes the system date's
                // long-date text. A parse failure skips the remaining steps of this block through
                // the catch.
                dtpFrom4.Text = "01-" + CModule.systemDate.Month + "-" + CModule.systemDate.Year;
                dtpTo4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpTo4.CustomFormat = "dd-MM-yyyy";
                dtpTo4.Text = CModule.systemDate.ToLongDateString();
               
                dtpFrom5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpFrom5.CustomFormat = "dd-MM-yyyy";
                dtpFrom5.Text = "01-" + CModule.systemDate.Month + "-" + CModule.systemDate.Year;
                dtpTo5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpTo5.CustomFormat = "dd-MM-yyyy";
                dtpTo5.Text = CModule.systemDate.ToLongDateString();
               
                 
            }

            catch (Exception ex)
            {

            }
            try
            {
                // The image is chosen by DbModule.rensalin. If the file is missing, the form keeps
                // its plain background colour.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception ex)
            {
            }
           
            
            // From here on the combo handlers run their queries.
            formLoaded = true;
            mainPgbar.Visible = false;
        }

     
        /// <summary>
        /// The Close button on the stock tab closes the form directly, without the display-order
        /// reset done by btnExit_Click.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refills both stock-tab combos from one union query: every category tagged 'cy', and the
        /// items of the category id in cmbCategory5.Tag tagged 'im', all sorted by name. Errors are
        /// shown in a message box and leave the combos as far as they got.
        /// </summary>
        private void showItems()
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();

            String catId = cmbCategory5.Tag.ToString();
            String strSql = "";
            String pDc = fmtStr == "{0:0.00}" ? "2" : "3";

            

            SqlDataReader sdr = null;

            try
            {
                // Clearing the combos raises their SelectedIndexChanged; showItems runs only from
                // Load while formLoaded is false, so those handlers return without querying.
                cmbCategory5.Items.Clear();
                cmbItem5.Items.Clear();
                strSql="declare @pDc tinyint;set @pDc="+pDc+";" +
                "select 'cy' 'ftype',catId,fcategory 'fentry',case when rentfor='H' then 'Hourly' when rentfor='D' then 'Daily' when rentfor='H' then 'Weekly' else 'Monthly' end 'Frequency','' 'Remarks','' 'rentfor' from rentcategory " +
                "UNION select 'im' 'ftype',itemId,fitem 'fentry','' 'Frequency','' 'Remarks',c.rentfor from rentitems r join rentcategory c on r.catId=c.catId " +
                "where r.catId="+catId+" " +
                "UNION select 'im2' 'ftype',itemId,fitem 'fentry',case when @pDc=2 then convert(varchar,CAST(rent AS DECIMAL(12,2))) else convert(varchar,CAST(rent AS DECIMAL(12,3))) end 'Rent',Remarks,c.rentfor from rentitems r join rentcategory c on r.catId=c.catId " +
                "where r.catId=" + catId + " " +
                "order by fentry";
                cmdT.CommandText = strSql;
                sdr = cmdT.ExecuteReader();
                mainPgbar.Value = 155;
                while (sdr.Read())
                {
                    if (sdr[0].ToString().Equals("cy"))
                    {
                        // Each entry pairs the numeric id from column 1 with the display name; the
                        // category handler reads the id back through idField.
                        cmbCategory5.Items.Add(new DataItem(int.Parse(sdr[1].ToString()), sdr[2].ToString()));
                    }
                    else if (sdr[0].ToString().Equals("im"))
                    {
                        cmbItem5.Items.Add(new DataItem(int.Parse(sdr[1].ToString()), sdr[2].ToString()));
                    }
                }
                sdr.Close();

                // The sentinel gets id 0, then the category whose name Load stored in
                // lblCategory5.Tag is selected by its text; if Load found no such category, the
                // Tag still holds the designer's "0".
                cmbCategory5.Items.Add(new DataItem(0, "-Select One-"));
                cmbCategory5.Text = lblCategory5.Tag.ToString();

                cmbItem5.Items.Add(new DataItem(0, "-Select One-"));
                cmbItem5.Text = "-Select One-";
           }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }

            mainPgbar.Visible = false;
        }

       
        /// <summary>
        /// The form's Tag is read as ';'-separated text whose second part is an integer, and the
        /// first CModule.displayorder slot equal to it is reset to 0; a Tag of "x;7" clears the
        /// first slot holding 7. With no second part the loop does not run; a null Tag or a
        /// non-numeric part raises an exception that is shown, and the form closes either way.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                String[] variables = this.Tag.ToString().Split(new Char[] { ';' });

                for (int i = 0; i < CModule.displayorder.Length && variables.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(variables[1])) { CModule.displayorder[i] = 0; break; }
                }
            }
            catch (Exception ex)
            {
                 MessageBox.Show(ex.Message.ToString());
            }
            Close();
        }

        /// <summary>
        /// Acts only after load and when a real category is chosen: the selected entry's id filters
        /// the item query, and cmbItem5 is refilled in name order with the sentinel last and
        /// selected. Errors are ignored, and the bar is hidden in every case.
        /// </summary>
        private void cmbCategory5_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            bool singlePoint = fmtStr == "{0:0.00}";

            if (formLoaded && !cmbCategory5.Text.Equals("-Select One-"))
            {
                try
                {
                    DataItem ds2 = (DataItem)(cmbCategory5.SelectedItem);
                    String catId = ds2.idField.ToString();
                    String strSql = "";
                    strSql = "select itemId,fitem,c.rentfor from rentitems r join rentcategory c on r.catId=c.catId where r.catId=" + catId + " order by fitem";
                    cmdT.CommandText = strSql;
                    SqlDataReader sdr = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    // The item list is cleared only after the query has run, so a failed query
                    // keeps the old list.
                    cmbItem5.Items.Clear();
                    while (sdr.Read())
                    {
                        cmbItem5.Items.Add(new DataItem(int.Parse(sdr[0].ToString()), sdr[1].ToString()));
                    }
                    sdr.Close();

                    cmbItem5.Items.Add(new DataItem(0, "-Select One-"));
                    cmbItem5.Text = "-Select One-";

                }
                catch (Exception ex)
                {
                }

            }
            mainPgbar.Visible = false;

        }

        /// <summary>
        /// Lists every stock unit of the chosen item at DbModule.loginLocationId in g5, binding a
        /// new table each time; nothing happens before load or while the sentinel is selected.
        /// </summary>
        private void cmbItem5_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;
            String pDc = fmtStr == "{0:0.00}" ? "2" : "3";

            
            if (formLoaded && !cmbItem5.Text.Equals("-Select One-"))
            {
                try
                {
                    DataItem ds2 = (DataItem)(cmbItem5.SelectedItem);
                    String itemId = ds2.idField.ToString();
                    String strSql = "";


                    // Column order matters because sl, skh, cd, rt, st, os, cs and rm index into
                    // it: S# 0, stockId 1, Item Code 2, Rent 3, Issue Status 4, Op/Stock 5,
                    // Cur/Stock 6, Remarks 7. Codes sort by their number from the first digit on:
                    // for "AB12" patindex gives 3, right() keeps 4-2 = 2 characters, "12", so AB12
                    // comes before AB100.
                    strSql = "declare @pDc tinyint;set @pDc=" + pDc + ";" +
                    "select 0 'S#',stockId,code 'Item Code',case when @pDc=2 then convert(varchar,CAST(rent AS DECIMAL(12,2))) else convert(varchar,CAST(rent AS DECIMAL(12,3))) end 'Rent'," +
                    "case when r.fstatus='R' then 'Ready for Issue' when r.fstatus='W' then 'With Customer' else 'Under Repair' end 'Issue Status'," +
                    "opstock 'Op/Stock',curstock 'Cur/Stock',Remarks from rentitemsStock r where r.itemId=" + itemId + " and r.locationId=" + DbModule.loginLocationId + " " +
                    "order by convert(int,right(r.code,len(r.code)-(patindex('%[0-9]%',r.code)-1)))";

                    cmdT.CommandText = strSql;
                    adapter.SelectCommand = cmdT;
                    adapter.Fill(ds);

                    g5.DataSource = ds.Tables[0];
                    mainPgbar.Value = 125;

                    // RowCount - 1 leaves out the empty new row the grid shows last, since
                    // AllowUserToAddRows is left at its default; S# becomes 1, 2, 3 in display
                    // order.
                    for (int i = 0; i < g5.RowCount - 1; i++)
                    {
                        row = g5.Rows[i]; row.Cells[sl].Value = (i + 1).ToString(); ;
                    }
                    // Widths are integer percentages of tabMain5's width: at 762 pixels, 5% is
                    // 3810/100 = 38 and 40% is 304. The stockId and Issue Status columns are
                    // hidden.
                    int w = tabMain5.Width;
                    g5.Columns[sl].Width = w * 5 / 100; g5.Columns[cd].Width = w * 10 / 100; g5.Columns[skh].Visible = false; g5.Columns[rt].Width = w * 10 / 100;g5.Columns[os].Width = w * 20 / 100; g5.Columns[st].Visible = false; g5.Columns[rm].Width = w * 40 / 100;
                    g5.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[rt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g5.Columns[os].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[cs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }
                catch (Exception ex)
                {
                }

            }
            mainPgbar.Visible = false;

        }
        /// <summary>
        /// Column indexes for the stock tab: for g5 they follow the item query, and btnSearch5
        /// reuses sl (0) for S# and rm (7) for the Rent column of g52.
        /// </summary>
        int sl = 0;
        int skh = 1, cd = 2, rt = 3, st = 4, os = 5, cs=6, rm = 7; 
        /// <summary>
        /// Lists each issue of the stock code in txtCode5 at the login location within the picker
        /// range, with return date, time, rent and receiving employee when a matching return row
        /// exists, else NA or 0, and puts the rent total into g53's column 7 header.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;
            String pDc = fmtStr == "{0:0.00}" ? "2" : "3";
            float tft = 0;

            //from
            String fromDate = dtpFrom5.Value.Year + "-" + dtpFrom5.Value.Month + "-" + dtpFrom5.Value.Day;
            // Dates are built as year-month-day without zero padding, so month 3 day 5 ends in
            // "-3-5", and go into the SQL as quoted text; BETWEEN includes both ends of the range.
            String toDate = dtpTo5.Value.Year + "-" + dtpTo5.Value.Month + "-" + dtpTo5.Value.Day;

            String notify = "";
            // Only a non-blank code is required; category and item are just one way to fill it
            // through g5_CellClick.
            if (txtCode5.Text.Trim().Equals(""))
            {
                notify = "Method 1. Select Category & Item, then in the List Select a Code. Finally Click Search"+'\n'+"Method 2. Type a Valid Code under Code Box. Then Click Search";

                MessageBox.Show(notify, "[Check *Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                try
                {

                    // The left joins keep issues with no return; a return matches on the same
                    // srcId and stockId, and its rent is rounded to @pDc places.
                    cmdT.CommandText = "declare @pDc tinyint;set @pDc=" + pDc + ";"+
                    "select 0 'S#',convert(varchar,rm.issuedate,103) 'Issue Date',rm.issuetime 'Time'," +
                    "case when sb.isuEmpId is null then 'NA' else e.employee end 'Sales Main'," +
                    "case when rm.accId>0 then c.customer else n.fname end 'Customer',"+
                    "case when sb2.stockId is null then 'NA' else convert(varchar,sb2.returndate,103) end 'Return Date'," +
                    "case when sb2.stockId is null then 0 else sb2.returntime end 'R/Time'," +
                    "case when @pDc=2 then convert(varchar,CAST(case when sb2.stockId is null then 0 else sb2.rent end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb2.stockId is null then 0 else sb2.rent end AS DECIMAL(12,3))) end 'Rent'," +
                    "case when sb2.rtnEmpId is null then 'NA' else e2.employee end 'Received by' "+
                    "from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId "+
                    "join rentIssueMaster rm on sb.srcId=rm.SrcId "+
                    "left join customers c on rm.accId=c.accId "+
                    "left join cashnames n on rm.srcId=n.srcId "+
                    "left join rentReturnSub sb2 on sb.srcId=sb2.srcId and sb.stockId=sb2.stockId "+
                    "left join employees e on sb.isuEmpId=e.employeeId left join employees e2 on sb2.rtnEmpId=e2.employeeId "+
                    "where s.code=@pCode and" +
                    " s.locationId=" + DbModule.loginLocationId + " and rm.issuedate between '" + fromDate + "' and '" + toDate + "' " +
                    "order by rm.issuedate,rm.issuetime";
                    // Clearing first removes parameters left on the shared cmdT, such as
                    // @pCustomer from the customer search; the code is passed trimmed as @pCode.
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pCode", SqlDbType.VarChar).Value = txtCode5.Text.Trim();

                    adapter.SelectCommand = cmdT;
                    adapter.Fill(ds);

                    g52.DataSource = ds.Tables[0];
                    mainPgbar.Value = 125;


                    // Column 7 holds the rent as decimal text, summed over data rows only: rents
                    // 10.00 and 5.50 give tft 15.5, shown as "15.50", and an issue not yet
                    // returned adds 0.
                    for (int i = 0; i < g52.RowCount - 1; i++)
                    {
                        row = g52.Rows[i]; row.Cells[sl].Value = (i + 1).ToString();
                        tft += float.Parse(row.Cells[rm].Value.ToString());
                    }

                    int w = tabMain5.Width;
                    g52.Columns[0].Width = w * 5 / 100; g52.Columns[1].Width = w * 10 / 100; g52.Columns[2].Width = w * 8 / 100; g52.Columns[3].Width = w * 20 / 100; g52.Columns[4].Width = w * 20 / 100; g52.Columns[5].Width = w * 10 / 100; g52.Columns[6].Width = w * 8 / 100; g52.Columns[7].Width = w * 10 / 100; g52.Columns[8].Width = w*20/100;
                    g52.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g52.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // g53 takes g52's column count and widths so its total in header 7 lines up
                    // under the Rent column.
                    g53.ColumnCount = g52.ColumnCount;
                    for (int i = 0; i < g53.ColumnCount; i++)
                    {
                        g53.Columns[i].Width = g52.Columns[i].Width;
                    }
                    g53.Columns[7].HeaderText = string.Format(fmtStr, tft);
                }
                catch (Exception ex)
                {
                }
            

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// A click on a data row, not the header (index -1) or the trailing new row, copies the
        /// current row's Item Code (column 2) into txtCode5 ready for Search; failures are ignored.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    try
                    {
                            String fr = g5.CurrentRow.Cells[2].Value.ToString();
                            txtCode5.Text = fr;
                    }
                    catch (Exception ) { }
                }
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Read from the registry in Load; in txtLetter4_Leave it decides whether customers are
        /// filtered by the letter.
        /// </summary>
        bool showCustomerListOnLetter = false;

        /// <summary>
        /// Shows the chosen customer's activity at the login location within the range in g4,
        /// totals the Amount column into g42's header and enables the Excel export.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;
            String pDc = fmtStr == "{0:0.00}" ? "2" : "3";
            float tft = 0;

            //from
            String strSql="";
            String fromDate = dtpFrom4.Value.Year + "-" + dtpFrom4.Value.Month + "-" + dtpFrom4.Value.Day;
            String toDate = dtpTo4.Value.Year + "-" + dtpTo4.Value.Month + "-" + dtpTo4.Value.Day;

            String notify = "";
            // The sentinel means no customer was chosen, so the search stops with a message.
            if (cmbSaleTo4.Text.Equals("-Select One-"))
            {
                notify = "Select Customer Name. Then Click Search";
                MessageBox.Show(notify, "[Check *Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {

                // @pAccId comes from the customer's name. Four parts are unioned: issues still out
                // ([P], qty isuqty-rtnqty, amount 0), returns ([R], returned qty and rent), sales
                // ([S], amount quantity*rate) and payments crediting the customer ([M], amount
                // negated). The range filters [P] and [R] by issue date and the others by their
                // own dates, the fdate column sets the order, and UNION drops rows equal in every
                // column.
                strSql="declare @pDc tinyint;set @pDc=" + pDc + ";"+
                "declare @pAccId smallInt;set @pAccId=(select accId from customers where customer=@pCustomer);"+
                "select 0 'S#',s.code 'Code',r.fitem 'Item/Product Name',rm.entryNo+ ' [P]' 'Ref No',convert(varchar,rm.issuedate,3) + '-' + convert(varchar,rm.issuetime) 'Issue Date'," +
                "sb.isuqty-sb.rtnqty 'Qty','' 'Return Date',"+
                "case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'Amount',"+
                "rm.issuedate 'fdate' "+
                "from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId join rentitems r on s.itemId=r.itemId "+
                "join rentIssueMaster rm on sb.srcId=rm.srcId where sb.isuqty>sb.rtnqty and rm.accId=@pAccId "+
                "AND issuedate BETWEEN '"+fromDate+"' AND '"+toDate+"' and rm.locationId="+DbModule.loginLocationId+" "+
                "union select 0 'S#',s.code 'Code',r.fitem 'Item/Product Name',rm.entryNo + ' [R]' 'Ref No',convert(varchar,rm.issuedate,3) + '-' + convert(varchar,rm.issuetime) 'Issue Date'," +
                "sb.rtnqty 'Qty', convert(varchar,sb.returndate,3) + '-' + convert(varchar,sb.returntime) 'Return Date'," +
                "case when @pDc=2 then convert(varchar,CAST(sb.rent AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rent AS DECIMAL(12,3))) end 'Amount'," +
                "rm.issuedate 'fdate' "+
                "from rentReturnSub sb join rentitemsStock s on sb.stockId=s.stockId join rentitems r on s.itemId=r.itemId "+
                "join rentIssueMaster rm on sb.srcId=rm.srcId where rm.accId=@pAccId "+ 
                "AND issuedate BETWEEN '"+fromDate+"' AND '"+toDate+"' and rm.locationId="+DbModule.loginLocationId+" "+
                "union select 0 'S#',ig.igcode+convert(varchar,im.itemId) 'Code',im.item 'Item/Product Name',sm.entryNo + ' [S]' 'Ref No',convert(varchar,sm.salesdate,3) 'Issue Date'," +
                "sb.quantity 'Qty','' 'Return Date',"+
                "case when @pDc=2 then convert(varchar,CAST(sb.quantity*sb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.quantity*sb.rate AS DECIMAL(12,3))) end 'Amount',"+
                "sm.salesdate 'fdate' " +
                "from salessub sb join itemsMaster im on sb.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId "+
                "join salesmaster sm on sb.srcId=sm.srcId where sm.accId=@pAccId " +
                "AND salesDate BETWEEN '" + fromDate + "' AND '" + toDate + "' and sm.locationId=" + DbModule.loginLocationId + " "+
                "union select 0 'S#','Pymnt' 'Code',a.account+' '+s.entryNo2 'Item',s.entryNo + ' [M]' 'Ref No',convert(varchar,s.fdate,3) 'Issue Date', 0 'quantity','' 'Return Date'," +
                "case when @pDc=2 then convert(varchar,CAST(-1*j.amount AS DECIMAL(12,2))) else convert(varchar,CAST(-1*j.amount AS DECIMAL(12,3))) end 'Amount'," +
                "s.fdate "+
                "from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId "+
                "where j.creditAccId=@pAccId " +
                "AND s.fdate BETWEEN '" + fromDate + "' AND '" + toDate + "' and j.locationId=" + DbModule.loginLocationId + " "+
                "order by fdate";

                cmdT.CommandText = strSql;
                cmdT.Parameters.Clear();
                // The customer name is passed as @pCustomer after clearing parameters left on the
                // shared cmdT.
                cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSaleTo4.Text;
                adapter.SelectCommand = cmdT;
                adapter.Fill(ds);

                g4.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;


                // Amount is column 7 and payments are negative, so a return of 100.00, a sale of
                // 40.00 and a payment of 60.00 total 80.00.
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    row = g4.Rows[i]; row.Cells[0].Value = (i + 1).ToString();
                    tft += float.Parse(row.Cells[7].Value.ToString());
                }

                int w = tabMain4.Width;
                // Column 8 is fdate, used only for ordering, so it is hidden; the visible widths
                // add up to 97% of tabMain4.
                g4.Columns[0].Width = w * 5 / 100; g4.Columns[1].Width = w * 9 / 100; g4.Columns[2].Width = w * 25/100; g4.Columns[3].Width = w * 10/100; g4.Columns[4].Width = w * 15 / 100; g4.Columns[5].Width = w * 8 / 100; 
                g4.Columns[6].Width = w * 15 / 100; g4.Columns[7].Width = w * 10 / 100;g4.Columns[8].Visible =false;
                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // g42 takes g4's column count and widths so the total in header 7 sits under the
                // Amount column.
                g42.ColumnCount = g4.ColumnCount;
                for (int i = 0; i < g42.ColumnCount; i++)
                {
                    g42.Columns[i].Width = g4.Columns[i].Width;
                }
                    g42.Columns[7].HeaderText = string.Format(fmtStr, tft);

                // Reached only when the query and totals succeed, so the export is enabled only
                // after g4 has been filled.
                btnExcel4.Enabled = true;    
            }
            catch (Exception ex)
            {
            }


            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Rebuilds cmbSaleTo4 from a stored procedure when focus leaves the one-letter box, then
        /// adds the sentinel last and selects it.
        /// </summary>
        private void txtLetter4_Leave(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // && binds tighter than ||: with the setting off, the full list is reloaded on every
            // leave; with it on, only when the letter is non-empty and differs from oldLetter.
            // Load fills the box but leaves oldLetter empty, so the first leave after load reloads
            // even if the letter is unchanged.
            if (!oldLetter.Equals(txtLetter4.Text) && !txtLetter4.Text.Equals("") || !showCustomerListOnLetter)
            {
                try
                {
                    cmbSaleTo4.Items.Clear();
                    cmdR.Parameters.Clear();

                    if (showCustomerListOnLetter)
                    {
                        // The filtered procedure takes customer type "C" and the trimmed letter,
                        // the other only the type; both return the customer name in column 3.
                        cmdR.CommandText = "select_customers_all_on_letter";
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                        cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = txtLetter4.Text.Trim();
                    }
                    else
                    {
                        cmdR.CommandText = "select_customers_all";
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                    }

                    SqlDataReader dr = cmdR.ExecuteReader();

                    mainPgbar.Value = 125;

                    while (dr.Read())
                    {
                        cmbSaleTo4.Items.Add(dr[3].ToString());
                    }

                    dr.Close();
                    cmbSaleTo4.Items.Add("-Select One-");
                    cmbSaleTo4.Text = "-Select One-";
                }
                catch (Exception ex)
                {
                }
            }
            // Recorded even when nothing was reloaded, so the next leave compares against the
            // current letter.
            oldLetter = txtLetter4.Text;


            mainPgbar.Visible = false;

        }

        /// <summary>
        /// Letter seen at the last leave of txtLetter4; empty until then.
        /// </summary>
        String oldLetter = "";

        #region "EXCEL"

        /// <summary>
        /// Writes g4 to an .xls workbook: company name and address lines in rows 1 to 3, the title
        /// with the date range in row 5, visible headers in row 7 and data from row 8, then saves
        /// it as Issue_Report.xls under the printingMedia folder and opens it.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {

            int i = 0, j = 0, ec = 0, ec2 = 0;


            String val = "", printingMedia = "", cmpNAd = "", add2 = "", add3 = "";
            String reportFile = "Customer History";


            ExcelDocument workbook = new ExcelDocument();

            DataGridViewRow row;

        try
              {
             
                  Font font1 = new Font("Verdana", 14, FontStyle.Bold);
                  Font font2 = new Font("Arial", 12, FontStyle.Bold);
                  Font font3 = new Font("Arial", 10f, FontStyle.Bold);

                  reportFile = "Customer History - " + cmbSaleTo4.Text;
                  
                  {
                    // Only the company name and the second and third lines are taken from the rows
                    // this returns.
                    String strSql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                                "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";


                      cmdT.CommandText = strSql;

                      SqlDataReader dr = cmdT.ExecuteReader();
                      while (dr.Read())
                      {
                          if (dr[0].ToString().Equals("companyName")) cmpNAd = dr[1].ToString();
                          else if (dr[0].ToString().Equals("secondLine")) add2 = dr[1].ToString();
                          else if (dr[0].ToString().Equals("thirdLine")) add3 = dr[1].ToString();
                      }

                      dr.Close();
                  }
                  // The folder comes from the application config key printingMedia and is joined
                  // to the file name by plain concatenation, so it must end with a path separator.
                  printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                  // ec leaves out the trailing new row; ec2 first bounds the styling loop and is
                  // then reused as the output column counter.
                  ec = g4.RowCount - 1;
                  ec2 = g4.ColumnCount;

                  // Needs a MainForm parent whose statusStrip item 0 holds the user name;
                  // otherwise the cast or access fails and the outer catch shows the error.
                  workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                  workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                  workbook.ColumnWidth(0, 50);
                  workbook.ColumnWidth(1, 80);
                  workbook.ColumnWidth(2, 80);
                  workbook.ColumnWidth(3, 120);
                  workbook.ColumnWidth(4, 120);
                  workbook.ColumnWidth(5, 80);
                  workbook.ColumnWidth(6, 80);
                  workbook.ColumnWidth(7, 80);
                  workbook.ColumnWidth(8, 180);
                  workbook.ColumnWidth(9, 180);

                  // Rows 1 and 5 get font1 and rows 2 to 4 font2 across the grid's column count;
                  // the title cell in row 5 is reset to font2 before it is written.
                  for (i = 1; i <= 5; i++) for (j = 0; j < ec2; j++) { workbook[i, j].Font = i == 1 || i == 5 ? font1 : font2; workbook[i, j].ForeColor = ExcelColor.DarkRed; workbook[i, j].Alignment = Alignment.TopCenter; }
                  workbook[1, 2].Value = cmpNAd;
                  workbook[2, 2].Value = add2;
                  workbook[3, 2].Value = add3;
                  workbook.WriteCell(4,2, "");
                   workbook[5, 2].Font = font2; 
                  // val is still empty here, so the title is the report name followed by the two
                  // picker texts in brackets.
                  workbook.WriteCell(5, 2, reportFile + val + "[" + dtpFrom4.Text + " - " + dtpTo4.Text + "]");

                  ec2 = -1;
                  // Visibility is read from row 0 and hidden columns are skipped, with ec2
                  // counting only written ones; since the hidden fdate column is last, sheet
                  // columns 0 to 7 match g4's 0 to 7.
                  for (j = 0; j < g4.ColumnCount; j++)
                  {
                      if (g4.Rows[0].Cells[j].Visible)
                      {
                          ec2++;
                          workbook[7, ec2].Font = font3;
                          workbook[7, ec2].Value = g4.Columns[j].HeaderText;
                      }
                  }

                  int ln = 8;


                  for (i = 0; i < ec; i++)
                  {
                      row = g4.Rows[i];

                      ec2 = -1;
                      for (j = 0; j < g4.ColumnCount; j++)
                      {
                          if (g4.Rows[0].Cells[j].Visible)
                          {
                              ec2++;
                              val = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                              // S# (0) and Qty (5) are written as integers and Amount (7) as a
                              // float; empty values and all other columns stay text, and a value
                              // that fails to parse ends the export in the outer catch.
                              if (!val.Equals("") && (ec2 == 0 || ec2 == 5 || ec2 == 7))
                              {
                                  workbook[ln, ec2].Value = ec2 == 0 || ec2 == 5 ? int.Parse(val) : float.Parse(val);
                              }
                              else workbook[ln, ec2].Value = val;
                          }
                      }
                      ln++;
                  }

                  // Alignment is set on every row up to the last data row, centring S# and Qty and
                  // right-aligning Amount as in the grid.
                  for (i = 0; i < ln; i++)
                  {
                      workbook[i, 0].Alignment = Alignment.TopCenter;
                      workbook[i, 5].Alignment = Alignment.TopCenter;
                      workbook[i, 7].Alignment = Alignment.TopRight;
                  }


                  try
                  {
                      // The file is overwritten on each export, closed, and its path handed to
                      // Process.Start to open it.
                      FileStream fs=new FileStream(printingMedia + "Issue_Report.xls", FileMode.Create);
                      workbook.Save(fs);
                      fs.Close();

                     Process proc = new Process();
                     ProcessStartInfo procInfo = new ProcessStartInfo(printingMedia + "Issue_Report.xls");
                     proc.StartInfo = procInfo;
                     proc.Start();

                  }
                  catch (Exception exxx)
                  {
                    // An error text containing "privilege" gets the advice about the drive; any
                    // other shows its message with the folder used.
                    val = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                      MessageBox.Show(exxx.ToString().Contains("privilege") ? val : exxx.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                      return;
                  }
             }
              catch (Exception ex)
              {
                  // Errors before the save, such as a failed cast, query or parse, are shown here
                  // with the exception's Source.
                  String message = "Error: ";
                  message += ex.Message;
                  message += " Line: ";
                  message += ex.Source;
                  MessageBox.Show(message, "Error");
              }
              
        }
        #endregion


    }
}
