/*
 * Prepares the sales report form when it opens. It takes a progress bar from the open form named
 * MainForm to show load progress, attaches three commands to the shared DbModule connection,
 * formats the date pickers and grids, and then reads firm options and lookup lists through cmdT in
 * two batches. Options land in boolean fields and in the Tag properties of several controls, where
 * later code on this form reads them back. The loaded flags pick the layout by business type
 * (hospital first, then medical store, then restaurant, else a general shop), and the string in
 * the form's own Tag picks a mode that can remove tabs, prefill filters and run a search before
 * formLoaded is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace Welsaren
{
    public partial class SalesReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Load handler whose steps run in a fixed order. The option flags read from registryTable
        /// must be set before the layout branches below use them. The mode taken from this.Tag is
        /// applied last, so any search it starts sees fully built lists and grids.
        /// </summary>
        private void SalesReport_Load ( Object eventSender , System.EventArgs eventArgs )
        {
            // Starts as null so the catch block further down can tell whether a reader was ever
            // opened before it tries to close one.
            SqlDataReader dr = null ;
            Form fc ;
            StatusStrip ss ;
            try {
                // Looks up the open form named MainForm and takes item index 3 (the fourth item)
                // of its statusStrip as the progress bar. Any failure here, such as that form not
                // being open, is swallowed, and mainPgbar keeps whatever value it already held.
                fc = Application.OpenForms [ "MainForm" ] ;
                ss = ( StatusStrip ) fc.Controls [ "statusStrip" ] ;
                mainPgbar = ( ToolStripProgressBar ) ss.Items [ 3 ] ;
            }
            catch ( Exception ex ) {
            }
            // Progress runs on a scale of 200: 25 here, 75 after the option query and 125 after
            // the lookup query. The bar is hidden at the end rather than filled.
            mainPgbar.Maximum = 200 ;
            mainPgbar.Visible = true ;
            mainPgbar.Value = 25 ;
            // cmdR and cmdW are prepared as stored-procedure commands on the shared connection;
            // this method sets no procedure names or parameters on them.
            cmdR = new SqlCommand () ;
            cmdR.Connection = DbModule.con ;
            cmdR.CommandType = CommandType.StoredProcedure ;
            cmdW = new SqlCommand () ;
            cmdW.Connection = DbModule.con ;
            cmdW.CommandType = CommandType.StoredProcedure ;
            // cmdT runs the plain-text SQL below. Its timeout of 900 seconds (15 minutes) replaces
            // the SqlCommand default of 30 seconds.
            cmdT = new SqlCommand () ;
            cmdT.Connection = DbModule.con ;
            cmdT.CommandTimeout = 900 ;
            // Every date picker shows day-month-year. The first pair both start on the system
            // date, while each of the other three pairs spans one month, from one month before
            // CModule.systemDate up to that date. AddMonths clamps to the month end, so a system
            // date of 31-03 starts the range on 28-02 or 29-02.
            dtpFromDate.Format = DateTimePickerFormat.Custom ;
            dtpFromDate.CustomFormat = "dd-MM-yyyy" ;
            dtpFromDate.Text = CModule.systemDate.ToLongDateString () ;
            dtpToDate.Format = DateTimePickerFormat.Custom ;
            dtpToDate.CustomFormat = "dd-MM-yyyy" ;
            dtpToDate.Text = CModule.systemDate.ToLongDateString () ;
            dtpFromDate2.Format = DateTimePickerFormat.Custom ;
            dtpFromDate2.CustomFormat = "dd-MM-yyyy" ;
            dtpFromDate2.Text = CModule.systemDate.AddMonths ( - 1 ).ToString ( "dd-MM-yyyy" ) ;
            dtpToDate2.Format = DateTimePickerFormat.Custom ;
            dtpToDate2.CustomFormat = "dd-MM-yyyy" ;
            dtpToDate2.Text = CModule.systemDate.ToLongDateString () ;
            dtpDateFrom2.Format = DateTimePickerFormat.Custom ;
            dtpDateFrom2.CustomFormat = "dd-MM-yyyy" ;
            dtpDateFrom2.Text = CModule.systemDate.AddMonths ( - 1 ).ToString ( "dd-MM-yyyy" ) ;
            dtpDateTo2.Format = DateTimePickerFormat.Custom ;
            dtpDateTo2.CustomFormat = "dd-MM-yyyy" ;
            dtpDateTo2.Text = CModule.systemDate.ToLongDateString () ;
            dtpFromDate5.Format = DateTimePickerFormat.Custom ;
            dtpFromDate5.CustomFormat = "dd-MM-yyyy" ;
            dtpFromDate5.Text = CModule.systemDate.AddMonths ( - 1 ).ToString ( "dd-MM-yyyy" ) ;
            dtpToDate5.Format = DateTimePickerFormat.Custom ;
            dtpToDate5.CustomFormat = "dd-MM-yyyy" ;
            dtpToDate5.Text = CModule.systemDate.ToLongDateString () ;
            // g1, g13, g2, g3, g5, g6, g62 and g63 share one colour scheme of alternating bisque
            // and beige rows with orange selection. They differ in font size, edit mode, selection
            // mode and whether column resizing is blocked.
            g1.BackgroundColor = this.BackColor ;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 10F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g1.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 10F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            // g1 alone enters edit mode on a keystroke; g13, g5, g6, g62 and g63 are set so they
            // can only be edited from code.
            g1.EditMode = DataGridViewEditMode.EditOnKeystroke ;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g1.AllowUserToResizeColumns = false ;
            // g12 gets na + 2 columns, indices 0 to na + 1. Headers from index am through na are
            // right-aligned, because the loop stops before na + 1. For example, with am = 3 and na
            // = 5 that is columns 3, 4 and 5, and the others keep the grid's header default.
            g12.ColumnCount = na + 2 ;
            for ( int i = am ;
                    i < na + 1 ;
                    i ++ ) g12.Columns [ i ] .HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight ;
            // Clicking a g12 column header can never sort it.
            foreach ( DataGridViewColumn dgc1 in g12.Columns ) {
                dgc1.SortMode = DataGridViewColumnSortMode.NotSortable ;
            }
            g13.EditMode = DataGridViewEditMode.EditProgrammatically ;
            // In Programmatic sort mode a header click does not reorder the rows of g1 or g13 by
            // itself. Only columns that already exist when these loops run are affected.
            foreach ( DataGridViewColumn dgc in g1.Columns ) {
                dgc.SortMode = DataGridViewColumnSortMode.Programmatic ;
            }
            foreach ( DataGridViewColumn dgc in g13.Columns ) {
                dgc.SortMode = DataGridViewColumnSortMode.Programmatic ;
            }
            g13.BackgroundColor = this.BackColor ;
            g13.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g13.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g13.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g13.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g13.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g13.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g13.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 10F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g13.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g13.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 10F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g13.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g13.AllowUserToResizeColumns = false ;
            g2.BackgroundColor = this.BackColor ;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 8F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g2.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g2.AllowUserToResizeColumns = false ;
            g3.BackgroundColor = this.BackColor ;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 8F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g3.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g3.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g5.BackgroundColor = this.BackColor ;
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g5.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g5.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g5.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g5.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g5.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g5.EditMode = DataGridViewEditMode.EditProgrammatically ;
            g5.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g5.AllowUserToResizeColumns = false ;
            string autoCustLetter = "" ;
            // g6 gets pih6 + 1 columns, so pih6 is the index of the last column, which is kept but
            // hidden. Columns 0 to 6 have fixed headers, and the totals, unit, rate, tax and
            // amount columns are placed by the index fields to6 through am6. Each of those must
            // lie at or below pih6, or the Columns indexer throws.
            g6.ColumnCount = pih6 + 1 ;
            g6.Columns [ 0 ] .HeaderText = "S#" ;
            g6.Columns [ 1 ] .HeaderText = "Code" ;
            g6.Columns [ 2 ] .HeaderText = "Product Name [Click Item]" ;
            g6.Columns [ 3 ] .HeaderText = "Stock" ;
            g6.Columns [ 4 ] .HeaderText = "Order Qty" ;
            g6.Columns [ 5 ] .HeaderText = "Delivered Qty" ;
            g6.Columns [ 6 ] .HeaderText = "Balance" ;
            g6.Columns [ to6 ] .HeaderText = "Total Order Qty" ;
            g6.Columns [ td6 ] .HeaderText = "Total Delivered Qty" ;
            g6.Columns [ tb6 ] .HeaderText = "Balance" ;
            g6.Columns [ ut6 ] .HeaderText = "Unit" ;
            g6.Columns [ rt6 ] .HeaderText = "Rate" ;
            g6.Columns [ tx6 ] .HeaderText = "Tax Rs" ;
            g6.Columns [ am6 ] .HeaderText = "Amount" ;
            g6.Columns [ pih6 ] .Visible = false ;
            // Column widths are percentages of tabMain6's width, multiplied before dividing so
            // integer division drops less than one pixel. With a width of 1000, column 0 is 40,
            // column 1 is 80, column 2 is 270 and each column sized by the loops is 70.
            int tblWid = tabMain6.Width ;
            g6.Columns [ 0 ] .Width = tblWid * 4 / 100 ;
            g6.Columns [ 1 ] .Width = tblWid * 8 / 100 ;
            g6.Columns [ 2 ] .Width = tblWid * 27 / 100 ;
            // Columns 3 through tb6 inclusive are centred, and columns from rt6 to the end,
            // including the hidden pih6, are right-aligned. A column index between tb6 and rt6 is
            // touched by neither loop.
            for ( int i = 3 ;
                    i <= tb6 ;
                    i ++ ) {
                g6.Columns [ i ] .Width = tblWid * 7 / 100 ;
                g6.Columns [ i ] .DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            }
            for ( int i = rt6 ;
                    i < g6.ColumnCount ;
                    i ++ ) {
                g6.Columns [ i ] .Width = tblWid * 7 / 100 ;
                g6.Columns [ i ] .DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight ;
            }
            // Column 0 lies outside both loops and is centred here. The unit column is set after
            // the loops, so its left alignment wins if ut6 falls in either range.
            g6.Columns [ 0 ] .DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g6.Columns [ ut6 ] .DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft ;
            g6.BackgroundColor = this.BackColor ;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g6.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g6.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g6.EditMode = DataGridViewEditMode.EditProgrammatically ;
            g6.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g6.AllowUserToResizeColumns = false ;
            g62.BackgroundColor = this.BackColor ;
            g62.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g62.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g62.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g62.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g62.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g62.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g62.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g62.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g62.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g62.EditMode = DataGridViewEditMode.EditProgrammatically ;
            g62.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g62.AllowUserToResizeColumns = false ;
            g63.BackgroundColor = this.BackColor ;
            g63.RowsDefaultCellStyle.BackColor = Color.Bisque ;
            g63.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige ;
            g63.CellBorderStyle = DataGridViewCellBorderStyle.None ;
            g63.DefaultCellStyle.SelectionBackColor = Color.Orange ;
            g63.DefaultCellStyle.SelectionForeColor = Color.Yellow ;
            g63.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
            g63.ColumnHeadersDefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Bold , GraphicsUnit.Point , 0 ) ;
            g63.DefaultCellStyle.Font = new Font ( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , 0 ) ;
            g63.DefaultCellStyle.WrapMode = DataGridViewTriState.True ;
            g63.EditMode = DataGridViewEditMode.EditProgrammatically ;
            g63.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
            g63.AllowUserToResizeColumns = false ;
            try {
                // Reads firm options from registryTable by name. The loop below treats the first
                // column as the option name and the second as its value, so it relies on that
                // column order from select *. dfCustomerLetter is read again directly by the
                // second batch.
                string sql = "select * from registryTable where fentry in('paisaHas2DigitsOnly','dfCustomerLetter','buyerNameTyped','restaurent','medicalStore','hospital','school','showCustomerListOnLetter','showPatientDetails','showInArabic','taxesFirm','saleEmpCaption','xtraProdNoEnabled','xtraProdNoCap','showTimeInSaleReport','refNo2BillPage')" ;
                cmdT.CommandText = sql ;
                dr = cmdT.ExecuteReader () ;
                mainPgbar.Value = 75 ;
                string pp = "" ;
                // Each row sets at most one option. Flag options become true only for the exact
                // value "1", and any other value gives false. Options with no row keep their prior
                // values. Several values are parked in the Tag of g1, g12, g13, btnSearch5,
                // dtpFromDate5 and chkRefNo2BillPage for code that reads those Tags later, and
                // saleEmpCaption relabels lblEmployee directly.
                while ( dr.Read () ) {
                    // A value of "1" gives fmtStr two decimal places and anything else gives
                    // three; for example, 12.5 formats as 12.50 or as 12.500.
                    if ( dr [ 0 ] .ToString ().Equals ( "paisaHas2DigitsOnly" ) ) fmtStr = ( dr [ 1 ] .ToString () == "1" ) ? "{0:0.00}" : "{0:0.000}" ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "medicalStore" ) ) medicalStore = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "hospital" ) ) hospital = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "school" ) ) school = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "showCustomerListOnLetter" ) ) showCustomerListOnLetter = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "showPatientDetails" ) ) showPatientDetails = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "refNo2BillPage" ) ) chkRefNo2BillPage.Tag = dr [ 1 ] .ToString () + ";0;0" ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "restaurent" ) ) restaurant = ( dr [ 1 ] .ToString () == "1" ) ? true : false ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "xtraProdNoEnabled" ) ) g1.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "showInArabic" ) ) btnSearch5.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "taxesFirm" ) ) dtpFromDate5.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "saleEmpCaption" ) ) lblEmployee.Text = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "xtraProdNoCap" ) ) g13.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "showTimeInSaleReport" ) ) g12.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ 0 ] .ToString ().Equals ( "buyerNameTyped" ) ) autoCustLetter = dr [ 1 ] .ToString () ;
                }
                // The reader is closed before cmdT runs its next batch, because a SqlConnection
                // allows one open reader at a time unless multiple active result sets are enabled.
                dr.Close () ;
                // pp names the designation whose employees fill the employee lists: DOCTOR for a
                // hospital, SALESMAN otherwise. It is written into the SQL text below.
                pp = hospital ? "DOCTOR" : "SALESMAN" ;
                // A buyerNameTyped value of "0" restricts the sale-to box to the listed customers.
                // Any other value, or a missing row, lets the user type a name.
                cmbSaleTo.DropDownStyle = autoCustLetter.Equals ( "0" ) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown ;
                // fmtStr2 mirrors fmtStr as a format with thousands separators: 1234.5 shows as
                // 1,234.50 with two decimals or 1,234.500 with three.
                fmtStr2 = fmtStr.Equals ( "{0:0.00}" ) ? "#,##0.00" : "#,##0.000" ;
                // The second batch is one UNION query whose rows are tagged by ftype. us lists
                // every user, lg gives the logged-in user, ed gives employees with designation pp
                // and their ids, co gives care-of names, cu gives customers, and pn is a marker
                // row when the user holds the bulk-removal permission. UNION drops duplicate rows,
                // but the ftype column keeps rows of different kinds apart.
                sql = "declare @pCustLetter char(1);set @pCustLetter=(select entryvalue from registryTable where fentry='dfCustomerLetter');" ;
                sql = sql + "select 'us' 'ftype',usar 'particulars',0 'fId' from users UNION select 'lg' 'ftype',usar 'particulars',0 'fId' from users where userId=" + DbModule.loginUserId ;
                sql = sql + " UNION select 'ed' 'ftype',employee 'particulars',employeeId 'fId' from employees where designationId=(select designationId from designations where designation='" + pp + "')" ;
                sql = sql + " UNION select 'co' 'ftype',careof 'particulars',0 'fId' from careofs" ;
                // Only customers whose csb is C or B are listed. With dfCustomerLetter set to *,
                // the pattern is just %, which matches every name; otherwise it is the letter
                // followed by %, so A% lists names starting with A.
                sql = sql + " UNION select 'cu' 'ftype',customer 'particulars',0 'fId' from customers where csb in('C','B') and customer like case when @pCustLetter='*' then '' else @pCustLetter end + '%'" ;
                sql = sql + " UNION select 'pn' 'ftype','ok' 'fentry',0 'fId' from userPermissions u join permissionss p on u.permissionId=p.permissionId where u.permissionId in(SELECT permissionId FROM permissionss WHERE permission='SALES/PURCHASE BULK REMOVAL') and u.userId=" + DbModule.loginUserId ;
                sql = sql + "select 'pn2' 'ftype','ok' 'fentry',0 'fId' from userPermissions u join permissionss p on u.permissionId=p.permissionId where u.permissionId in(SELECT permissionId FROM permissionss WHERE permission='Change Date in Sales Report') and u.userId=" + DbModule.loginUserId ;
                cmdT.CommandText = sql ;
                dr = cmdT.ExecuteReader () ;
                mainPgbar.Value = 125 ;
                while ( dr.Read () ) {
                    // Rows with a NULL name are skipped before any branch, so a NULL user, care-of
                    // or customer name never reaches a list.
                    if ( dr [ 1 ] == DBNull.Value ) continue ;
                    if ( dr [ "ftype" ] .ToString ().Equals ( "us" ) ) cmbUser.Items.Add ( dr [ 1 ] .ToString () ) ;
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "lg" ) ) cmbUser.Tag = dr [ 1 ] .ToString () ;
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "ed" ) ) {
                        // Each employee goes into both cmbEmployee and cmbDoctor2 as a DataItem
                        // pairing the employeeId with the name.
                        cmbEmployee.Items.Add ( new DataItem ( Int32.Parse ( dr [ 2 ] .ToString () ) , dr [ 1 ] .ToString () ) ) ;
                        cmbDoctor2.Items.Add ( new DataItem ( Int32.Parse ( dr [ 2 ] .ToString () ) , dr [ 1 ] .ToString () ) ) ;
                    }
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "co" ) ) {
                        // Care-of names also go into cmbDoctor2 with the fId negated; the query
                        // gives these rows an fId of 0, so the id stays 0. cmbCareOf receives the
                        // plain name.
                        cmbDoctor2.Items.Add ( new DataItem ( - 1 * Int32.Parse ( dr [ 2 ] .ToString () ) , dr [ 1 ] .ToString () ) ) ;
                        cmbCareOf.Items.Add ( dr [ 1 ] .ToString () ) ;
                    }
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "cu" ) ) cmbSaleTo.Items.Add ( dr [ 1 ] .ToString () ) ;
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "pn" ) ) btnRemoveAll.Tag = "1" ;
                    else if ( dr [ "ftype" ] .ToString ().Equals ( "pn2" ) ) dtpFromDate.Tag = "1" ;
                }
                // The 'pn2' select follows the UNIONs with none of its own, so it comes back as a
                // second result set: a row there is the permission to change the date.
                if ( dr.NextResult () && dr.Read () ) dtpFromDate.Tag = "1" ;
                dr.Close () ;
                // The placeholder is added after the database rows, so it sits last in the list
                // while still being the selected text.
                cmbUser.Items.Add ( "-Select One-" ) ;
                cmbUser.Text = "-Select One-" ;
                // A login user id above 2 is pinned to its own name, taken from the lg row, and
                // the user box is locked. Ids of 2 or less keep the placeholder and can pick any
                // user.
                if ( DbModule.loginUserId > 2 ) {
                    cmbUser.Text = cmbUser.Tag.ToString () ;
                    cmbUser.Enabled = false ;
                }
                // The placeholders in the two DataItem lists carry id 0.
                cmbEmployee.Items.Add ( new DataItem ( 0 , "-Select One-" ) ) ;
                cmbEmployee.Text = "-Select One-" ;
                cmbDoctor2.Items.Add ( new DataItem ( 0 , "-Select One-" ) ) ;
                cmbDoctor2.Text = "-Select One-" ;
                cmbCareOf.Items.Add ( "-Select One-" ) ;
                cmbCareOf.Text = "-Select One-" ;
                // Tab removal depends on the options: tabPage2 stays only for a medical store, and
                // tabPage5 is dropped when showInArabic is "1" or taxesFirm is "0". tabPage4 is
                // removed in every case.
                if ( ! medicalStore ) tabControl1.TabPages.Remove ( tabPage2 ) ;
                if ( btnSearch5.Tag.ToString ().Equals ( "1" ) || dtpFromDate5.Tag.ToString ().Equals ( "0" ) ) tabControl1.TabPages.Remove ( tabPage5 ) ;
                tabControl1.TabPages.Remove ( tabPage4 ) ;
                // Any Tag value other than "1" disables the from-date, and the to-date always
                // follows it.
                dtpFromDate.Enabled = dtpFromDate.Tag.ToString ().Equals ( "1" ) ? true : false ;
                dtpToDate.Enabled = dtpFromDate.Enabled ? true : false ;
                string pt = getPageType () ;
                // Counts the user's rows for permission id 700 and returns the count as a string,
                // so "0" means the user lacks it.
                string permissionCount = DbModule.getSingleFieldT ( "userPermissions" , "count(*)" , "userId=" + DbModule.loginUserId + " and permissionId=700" ) ;
                // The form's Tag carries the opening mode. A Tag containing qtn, in any case,
                // checks both boxes and relabels them for quotations and orders. Otherwise, a
                // missing permission 700 or an estimate mode hides and clears the estimate box.
                if ( this.Tag.ToString ().ToLower ().Contains ( "qtn" ) ) {
                    chkCancelledOnly.Checked = true ;
                    chkEstimateAlso.Checked = true ;
                    chkCancelledOnly.Text = "Quotations" ;
                    chkEstimateAlso.Text = "Orders" ;
                }
                else if ( permissionCount.Equals ( "0" ) || this.Tag.ToString ().ToLower ().Contains ( "estimate" ) ) {
                    chkEstimateAlso.Checked = false ;
                    chkEstimateAlso.Visible = false ;
                }
                // When the refNo2BillPage row was read, the Tag is the registry value plus ";0;0",
                // so the split yields at least three parts. A value of "1" becomes 1, 0, 0, which
                // checks only chkRefNo2BillPage. Both sort-by-entry boxes follow the third part.
                string [] tp = chkRefNo2BillPage.Tag.ToString ().Split ( ';' ) ;
                chkRefNo2BillPage.Checked = tp [ 0 ] .Equals ( "1" ) ? true : false ;
                chkShowCustNo.Checked = tp [ 1 ] .Equals ( "1" ) ? true : false ;
                chkSortEntryNo.Checked = tp [ 2 ] .Equals ( "1" ) ? true : false ;
                chkSortEntryNo2.Checked = tp [ 2 ] .Equals ( "1" ) ? true : false ;
            }
            catch ( Exception ex ) {
                // Any failure in the two batches closes an open reader, shows the message and lets
                // loading continue. Options not yet read keep their defaults, and the layout below
                // still runs.
                if ( dr != null && ! dr.IsClosed ) dr.Close () ;
                MessageBox.Show ( ex.Message.ToString () ) ;
            }
            // chkIp and chkExternal are wired to chkOp's handler, so all three run the same code
            // when toggled.
            chkIp.CheckedChanged += new EventHandler ( chkOp_CheckedChanged ) ;
            chkExternal.CheckedChanged += new EventHandler ( chkOp_CheckedChanged ) ;
            // The layout follows the business type, checked in a fixed order so a hospital flag
            // wins over medicalStore and restaurant. A hospital relabels the sale-to fields for a
            // medical record number and a name, and shows the three patient-type boxes.
            if ( hospital ) {
                lblSaleTo.Text = "M/R Number" ;
                lblSaleTo2.Text = "Name" ;
                chkOp.Visible = true ;
                chkIp.Visible = true ;
                chkExternal.Visible = true ;
            }
            else if ( medicalStore ) {
                // A medical store takes the three patient-type boxes out of the tabTop table, not
                // just hides them.
                lblEmployee.Text = "Sale by" ;
                chkOp.Visible = false ;
                chkIp.Visible = false ;
                chkExternal.Visible = false ;
                tabTop.Controls.Remove ( chkOp ) ;
                tabTop.Controls.Remove ( chkIp ) ;
                tabTop.Controls.Remove ( chkExternal ) ;
                // Without patient details, g1 grows by 40 pixels, and the retail and wholesale
                // boxes are placed at column 4, rows 0 and 1 of tabTop, each spanning two columns.
                if ( ! showPatientDetails ) {
                    g1.Height = g1.Height + 40 ;
                    tabTop.Controls.Add ( chkRetail , 4 , 0 ) ;
                    tabTop.SetColumnSpan ( chkRetail , 2 ) ;
                    tabTop.Controls.Add ( chkWholeSale , 4 , 1 ) ;
                    tabTop.SetColumnSpan ( chkWholeSale , 2 ) ;
                    chkRetail.Visible = true ;
                    chkWholeSale.Visible = true ;
                }
            }
            else if ( restaurant ) {
                // A restaurant reuses the wholesale box as a supply-order option spanning three
                // rows, hides the retail box and shows the care-of picker.
                chkWholeSale.Text = "Supply Order" ;
                chkWholeSale.Visible = true ;
                tabTop.Controls.Remove ( chkOp ) ;
                tabTop.Controls.Remove ( chkIp ) ;
                lblCareOf.Visible = true ;
                cmbCareOf.Visible = true ;
                chkRetail.Visible = false ;
                tabTop.SetRowSpan ( chkWholeSale , 3 ) ;
            }
            else {
                // Every other firm gets the same retail and wholesale placement as a medical store
                // without patient details, plus the care-of picker.
                chkOp.Visible = false ;
                chkIp.Visible = false ;
                chkExternal.Visible = false ;
                tabTop.Controls.Remove ( chkOp ) ;
                tabTop.Controls.Remove ( chkIp ) ;
                tabTop.Controls.Remove ( chkExternal ) ;
                tabTop.Controls.Add ( chkRetail , 4 , 0 ) ;
                tabTop.Controls.Add ( chkWholeSale , 4 , 1 ) ;
                tabTop.SetColumnSpan ( chkWholeSale , 2 ) ;
                tabTop.SetColumnSpan ( chkRetail , 2 ) ;
                lblCareOf.Visible = true ;
                cmbCareOf.Visible = true ;
                chkRetail.Visible = true ;
                chkWholeSale.Visible = true ;
            }
            // A Tag containing returns, in any case, swaps in the return search button and removes
            // tabPage3.
            if ( this.Tag.ToString ().ToLower ().Contains ( "returns" ) ) {
                btnSearch.Visible = false ;
                btnSearchReturn.Visible = true ;
                tabControl1.TabPages.Remove ( tabPage3 ) ;
            }
            try {
                // The purchasesOrder and patient checks are case-sensitive. In purchasesOrder mode
                // the second ;-separated field of the Tag goes into cmbDoctor2 and the care-of
                // search runs at once, with tabPage1 removed and its button disabled. Outside
                // these two modes, tabPage6 stays only when the Tag contains odr in any case. A
                // Tag with too few fields throws, and the catch skips the rest of this block.
                if ( this.Tag.ToString ().Contains ( "purchasesOrder" ) ) {
                    tabControl1.TabPages.Remove ( tabPage1 ) ;
                    btnSearchCareOf.Enabled = false ;
                    string [] tt = this.Tag.ToString ().Split ( ';' ) ;
                    cmbDoctor2.Text = tt [ 1 ] ;
                    btnSearchCareOf_Click ( eventSender , eventArgs ) ;
                }
                else if ( this.Tag.ToString ().Contains ( "patient" ) ) {
                    // The first three ;-separated fields fill the patient number, sale-to and
                    // employee boxes, and then the main search runs with those filters.
                    string [] tt = this.Tag.ToString ().Split ( ';' ) ;
                    txtPatientNo.Text = tt [ 0 ] ;
                    cmbSaleTo.Text = tt [ 1 ] ;
                    cmbEmployee.Text = tt [ 2 ] ;
                    btnSearch_Click ( eventSender , eventArgs ) ;
                }
                else if ( ! this.Tag.ToString ().ToLower ().Contains ( "odr" ) ) tabControl1.TabPages.Remove ( tabPage6 ) ;
            } catch ( Exception ex ) {
            }
            try {
                // The background picture is loaded from the Images folder in the application's
                // startup path, with the file chosen by DbModule.rensalin, and is shared with the
                // first three tab pages. A missing or unreadable file is ignored, and the default
                // background stays.
                this.BackgroundImage = Image.FromFile ( Application.StartupPath + "\\Images\\" + ( ! DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg" ) ) ;
                tabPage1.BackgroundImage = this.BackgroundImage ;
                tabPage2.BackgroundImage = this.BackgroundImage ;
                tabPage3.BackgroundImage = this.BackgroundImage ;
            }
            catch ( Exception ex ) {
            }
            // formLoaded turns true only here, after any search started above, so it is still
            // false while those searches and any handlers fired during setup run.
            mainPgbar.Visible = false ;
            formLoaded = true ;
        }
    }
}
