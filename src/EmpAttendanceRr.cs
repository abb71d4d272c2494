/*
 * A Windows Forms attendance report window with five tabs, whose load handler prepares every
 * filter and grid before any query or report can run. It reads three registry settings, then fills
 * one designation list, one supervisor list and one company list and copies each into the matching
 * combo box on the other tabs. It styles the grids and builds the fixed column layouts of the
 * monthly grid g3 and the summary grids g42 and g43 by position, using the integer index fields.
 * It also sets the date pickers to ranges relative to CModule.systemDate. The close button clears
 * this window's slot in CModule.displayorder before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class EmpAttendanceRr : Form
    {
        /// <summary>
        /// Three commands share DbModule.con: cmdR and cmdW are set up for stored procedures and
        /// cmdT for plain SQL text. The connection is used as it stands and is not opened here, so
        /// ExecuteReader needs it already open.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;
        int sl = 0, sl2 = 0;
        ToolStripProgressBar mainPgbar;
		CheckBox[] cb;
        bool formLoaded = false;
        int eih = 1, en = 2, ee = 3, dn = 4, pa = 5, ot = 6, pt = 7, vt = 8, wc = 9, st = 10, tph = 11, amh = 12, wc2 = 13, wch = 14;
        int amh2 = 1, dt2 = 2, cs2 = 3, pr2 = 4, ab2 = 5, mg2 = 6, an2 = 7, ot2 = 8, rm2 = 9, tph2 = 10;
        int sl3 = 0, sl4 = 0, sl5 = 0;
        CheckBox cbMain = new CheckBox();
        /// <summary>
        /// Number format chosen from the paisaHas2DigitsOnly registry entry: "{0:0.00}" when the
        /// entry is "1", "{0:0.000}" for any other value. It keeps its initial value if the entry
        /// is not found.
        /// </summary>
        string fmtStr = "";
        /// <summary>
        /// Column positions in g3: position 0 (sl3) is the serial column, eih3 is hidden, ee3 is
        /// the name and tt3 the total. Days 1 to 31 take positions 4 to 34, so g3 has 35 columns in
        /// all.
        /// </summary>
        int eih3 = 1, ee3 = 2, tt3 = 3,
            d1 = 4, d2 = 5, d3 = 6, d4 = 7, d5 = 8, d6 = 9, d7 = 10, d8 = 11,
            d9 = 12, d10 = 13, d11 = 14, d12 = 15, d13 = 16, d14 = 17, d15 = 18, d16 = 19,
            d17 = 20, d18 = 21, d19 = 22, d20 = 23, d21 = 24, d22 = 25, d23 = 26, d24 = 27,
            d25 = 28, d26 = 29, d27 = 30, d28 = 31, d29 = 32, d30 = 33, d31 = 34;//d31 is last day totalday index
        /// <summary>
        /// The first group gives the column positions in g42, whose column count is dd4 + 1 = 8.
        /// The second group, ending in wch52, is a separate layout and is also numbered from 1.
        /// </summary>
        int eih4 = 1, ee4 = 2, dy4 = 3, ot4 = 4, ad4 = 5, sy4 = 6, dd4 = 7,
            eih5 = 1, en5 = 2, ee5 = 3, dn5 = 4, st5 = 5, wc5 = 6, wch5 = 7, wch52 = 8;//eih4-is HIDDEN column for employee id

        /// <summary>
        /// Designer-managed controls; their creation and placement happen in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnPresent;
        private System.Windows.Forms.Button btnAbsent;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbDesignation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ComboBox cmbDesignation2;
        private System.Windows.Forms.ComboBox cmbSupervisor2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpTo2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudYear3;
        private System.Windows.Forms.ComboBox cmbMonth3;
        private System.Windows.Forms.ComboBox cmbDesignation3;
        private System.Windows.Forms.ComboBox cmbSupervisor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtpFrom2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSupervisor3;
        private System.Windows.Forms.Button btnMorning;
        private System.Windows.Forms.Button btnNoon;
        private System.Windows.Forms.LinkLabel lnkStaffLabour;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.CheckBox chkLabour4;
        private System.Windows.Forms.ComboBox cmbDesignation4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.CheckBox chkStaff4;
        private System.Windows.Forms.Button btnPrintMain4;
        private System.Windows.Forms.TextBox txtHeading4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnPrintSub4;
        private System.Windows.Forms.DateTimePicker dtpTo4;
        private System.Windows.Forms.DateTimePicker dtpFrom4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEmpNo4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView g42;
        private System.Windows.Forms.DataGridView g43;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnOk5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbSupervisor5;
        private System.Windows.Forms.ComboBox cmbDesignation5;
        private System.Windows.Forms.Label lblWorkingCo5;
        private System.Windows.Forms.ComboBox cmbWcompany5;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.ComboBox cmbWcompany;
        private System.Windows.Forms.Label lblWorkingCo;
        private System.Windows.Forms.Label lblWorkingCo3;
        private System.Windows.Forms.ComboBox cmbWcompany3;
        private System.Windows.Forms.ComboBox cmbWcompany4;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;

        public EmpAttendanceRr()
        {
            InitializeComponent();
            // DoubleBuffered together with the composited window style below makes the many grids
            // redraw from off-screen buffers, so there is less flicker when tabs switch or grids
            // resize.
            DoubleBuffered = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // OR-ing in the extended style keeps every style the base class already set and
                // adds composited painting, in which the window and all its child controls paint
                // bottom to top through one buffer.
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;//WS_EX_COMPOSITED
                return parms;
            }
        } 
		// setting form location and property
        private void PermissionSettings_Load(object sender, EventArgs e)
        {
            // Steps run in a fixed order: find the main progress bar, create the commands, load
            // settings and lists, style the grids, set the dates and load the background. Each
            // group sits in its own try, so a failure in one group does not stop the later groups.
            try
            {
                // Looks up the open form named "MainForm" and takes item index 3 of its
                // "statusStrip" as the shared progress bar. Any failure during this lookup is
                // swallowed by the empty catch.
                Form mainForm = Application.OpenForms["MainForm"];
                StatusStrip strip = (StatusStrip)mainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)strip.Items[3];
            }
            catch (Exception) { }
            // The bar's maximum is 200. The stage values that follow (25, 100, 50, 100, 190) are
            // set as each read finishes and do not always rise.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // Declared outside the try so that the finally block can close a reader left open by
            // an exception.
            SqlDataReader rdr = null;
            string sqlCmd;
            try
            {
                // Reads only three keyed settings; column 0 holds the key and column 1 its value,
                // and each row is matched by an exact string compare.
                sqlCmd = "select * from registryTable where fentry in('paisaHas2DigitsOnly'," +
                    "'workingCoCaption','workOrderPayroll')";
                cmdT.CommandText = sqlCmd;
                rdr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (rdr.Read())
                {
                    if (rdr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        fmtStr = (rdr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
                    }
                    else if (rdr[0].ToString().Equals("workingCoCaption"))
                    {
                        lblWorkingCo.Text = rdr[1].ToString();
                    }
                    else if (rdr[0].ToString().Equals("workOrderPayroll"))
                    {
                        cmbWcompany.Tag = rdr[1].ToString(); //"0": regular emp working, "1" : contractor working
                    }
                }
                // Each reader is closed before the next command runs on the same connection,
                // because a connection without multiple active result sets allows only one open
                // reader at a time.
                rdr.Close();
                // The caption read from the registry is reused on tabs 3 and 5, and tab 5's title
                // is built from it. For example, the caption "Site" gives the title "Employees Vs
                // Site".
                lblWorkingCo3.Text = lblWorkingCo.Text;
                lblWorkingCo5.Text = lblWorkingCo.Text;
                tabPage5.Text = "Employees Vs " + lblWorkingCo.Text;
                // designation fill
                cmdR.CommandText = "select_designations_all";
                cmdR.Parameters.Clear();
                rdr = cmdR.ExecuteReader();
                mainPgbar.Value = 50;
                while (rdr.Read())
                {
                    cmbDesignation.Items.Add(rdr["designation"].ToString());
                }
                rdr.Close();
                cmbDesignation.Items.Add("[Labourer]");
                cmbDesignation.Items.Add("[Staff]");
                cmbDesignation.Items.Add("-Select One-");
                cmbDesignation.Text = "-Select One-";
                // Tabs 2, 3 and 5 get every entry. Tab 4 skips any entry containing "[", so it
                // drops "[Labourer]" and "[Staff]" but keeps "-Select One-" and all plain
                // designations.
                for (int i = 0; i < cmbDesignation.Items.Count; i++)
                {
                    cmbDesignation2.Items.Add(cmbDesignation.Items[i].ToString());
                    cmbDesignation3.Items.Add(cmbDesignation.Items[i].ToString());
                    cmbDesignation5.Items.Add(cmbDesignation.Items[i].ToString());
                    if (cmbDesignation.Items[i].ToString().Contains("[")==false)
                    {
                        cmbDesignation4.Items.Add(cmbDesignation.Items[i].ToString());//all grand totals
                    }
                }
                cmbDesignation2.Text = "-Select One-";
                cmbDesignation3.Text = "-Select One-";
                cmbDesignation4.Text = "-Select One-";
                cmbDesignation5.Text = "-Select One-";
                // employee fill
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SUPERVISE STAFF/LABOURER";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rdr = cmdR.ExecuteReader();
                mainPgbar.Value = 100;
                while (rdr.Read())
                {
                    cmbSupervisor.Items.Add(rdr["employee"].ToString());
                }
                rdr.Close();
                cmbSupervisor.Items.Add("-Select One-");
                cmbSupervisor.Text = "-Select One-";
                for (int i = 0; i < cmbSupervisor.Items.Count; i++)
                {
                    cmbSupervisor2.Items.Add(cmbSupervisor.Items[i].ToString());
                    cmbSupervisor3.Items.Add(cmbSupervisor.Items[i].ToString());
                    cmbSupervisor5.Items.Add(cmbSupervisor.Items[i].ToString());
                }
                cmbSupervisor2.Text = "-Select One-";
                cmbSupervisor3.Text = "-Select One-";
                cmbSupervisor5.Text = "-Select One-";
                // Months 1 to 12 become items 0 to 11 as DataItem objects, and the placeholder
                // string is item 12. So SelectedIndex = month - 1; for example, month 4 is index
                // 3.
                for (int i = 1; i <= 12; i++)
                {
                    cmbMonth3.Items.Add(new DataItem(i, CModule.getMonthName(i)));
                }
                cmbMonth3.Items.Add("-Select One-");
                cmbMonth3.Text = "-Select One-";
                mainPgbar.Value = 190;
                // Each company combo starts with DataItem(0, "-Select One-"), so index 0 is always
                // the placeholder, with id 0.
                cmbWcompany.Items.Add(new DataItem(0, "-Select One-"));
                cmbWcompany3.Items.Add(new DataItem(0, "-Select One-"));
                cmbWcompany4.Items.Add(new DataItem(0, "-Select One-"));
                cmbWcompany5.Items.Add(new DataItem(0, "-Select One-"));
                // Merges companies and work orders into one list of id and label, sorted by the
                // entryNo alias. UNION also drops rows that repeat exactly. If a column 0 value is
                // not an integer, int.Parse throws and the remaining steps of this block are
                // skipped.
                sqlCmd = "select wcompanyId,company 'entryNo' from woCompanies union " +
                    "select srcId,entryNo from workOrders order by entryNo";
                cmdT.CommandText = sqlCmd;
                rdr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (rdr.Read())
                {
                    cmbWcompany.Items.Add(new DataItem(int.Parse(rdr[0].ToString()), rdr[1].ToString()));
                    cmbWcompany3.Items.Add(new DataItem(int.Parse(rdr[0].ToString()), rdr[1].ToString()));
                    cmbWcompany4.Items.Add(new DataItem(int.Parse(rdr[0].ToString()), rdr[1].ToString()));
                    cmbWcompany5.Items.Add(new DataItem(int.Parse(rdr[0].ToString()), rdr[1].ToString()));
                }
                rdr.Close();
                // With exactly one real entry (a count of 2 including the placeholder), that entry
                // is preselected. Otherwise the placeholder stays selected. Tabs 3, 4 and 5 copy
                // the same index.
                cmbWcompany.SelectedIndex = (cmbWcompany.Items.Count == 2 ? 1 : 0);
                cmbWcompany3.SelectedIndex=cmbWcompany.SelectedIndex;
                cmbWcompany4.SelectedIndex=cmbWcompany.SelectedIndex;
                cmbWcompany5.SelectedIndex=cmbWcompany.SelectedIndex;
            }
            catch (Exception) { }
            finally
            {
                // Only a reader still open after an interrupted loop needs closing here, because
                // each normal path closes its own reader.
                if (rdr != null && !rdr.IsClosed) rdr.Close();
            }
            toolTip1.SetToolTip(btnPresent, "Click on any Row under UserId  & Cick here..");
            toolTip1.SetToolTip(btnAbsent, "Click on any Row under UserId  & Cick here..");
            // Styles the grids with one shared color scheme. The g3, g42 and g43 grids also get
            // column counts, widths and headers, all set by position through the index fields.
            try
            {
                g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif",9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;

                g2.BackgroundColor =this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g2.RowsDefaultCellStyle.ForeColor =  System.Drawing.Color.Green;
                g2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g2.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                //********monthly attendance
                g3.RowCount = 5;
                g3.ColumnCount = d31 + 1;//34+1=base 0 , eih3+34
                // Freezing the serial, name and total columns keeps them in view while the day
                // columns scroll. Freezing a column in DataGridView also freezes every column to
                // its left, including the hidden column 1.
                g3.Columns[sl3].Frozen = true;
                g3.Columns[ee3].Frozen = true;
                g3.Columns[tt3].Frozen = true;
                g3.Columns[eih3].Visible = false;
                // Widths are percentages of tabMain3's width. For a width of 1000 px: S# 50, Name
                // 250, Total 80, and each day column 40. The 31 day columns alone then need 1240
                // px, so the grid scrolls sideways.
                float tabWidth = tabMain3.Width;
                g3.Columns[sl3].Width = (int)(Convert.ToInt16((tabWidth * 5) / 100));
                g3.Columns[sl3].HeaderText = "S#";
                g3.Columns[ee3].Width = (int)(Convert.ToInt16((tabWidth * 25) / 100));
                g3.Columns[ee3].HeaderText = "Name";
                g3.Columns[tt3].Width = (int)(Convert.ToInt16((tabWidth * 8) / 100));
                g3.Columns[tt3].HeaderText = "Total";
                g3.Columns[sl3].DefaultCellStyle.Alignment =DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[tt3].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
                // Loops over the day columns, positions 4 through 34.
                for (int i = tt3 + 1; i < g3.ColumnCount; i++)
                {
                    g3.Columns[i].Width = (int)(Convert.ToInt16((tabWidth * 4) / 100));
                    g3.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g3.BackgroundColor = this.BackColor;
                g3.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g3.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g3.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g3.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g4.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g4.BackgroundColor = this.BackColor;
                g4.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g4.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g4.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g4.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g4.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g4.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g5.EditMode = DataGridViewEditMode.EditProgrammatically;
                g5.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g5.BackgroundColor = this.BackColor;
                g5.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g5.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g5.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g5.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                // g42 is one row of 8 columns showing the grand total. Money-style columns ad4,
                // sy4 and dd4 have right-aligned headers.
                g42.RowCount = 1;
                g42.ColumnCount = dd4 + 1;//7+1=base 0
                g42.Columns[ee4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g42.Columns[dy4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g42.Columns[ot4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g42.Columns[ad4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                g42.Columns[sy4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                g42.Columns[dd4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Columns 4 to 7 (ot4 to dd4) cannot be sorted by clicking the header, so the
                // single total row always keeps its layout.
                for (int i = ot4; i <= dd4; i++)
                {
                    g42.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                g42.Columns[ee4].HeaderText = "GRAND TOTAL";
                g42.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                // g43 has three columns at 5%, 80% and 10% of tabMain4's width, using integer
                // division. For a width of 950 px that gives 47, 760 and 95, with the remainder
                // left unused.
                int tww = tabMain4.Width;
                g43.RowCount = 1;
                g43.ColumnCount = 3;
                g43.Columns[0].Width = tww * 5 / 100;
                g43.Columns[1].Width = tww * 80 / 100;
                g43.Columns[2].Width = tww * 10 / 100;
                g43.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g43.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g43.Columns[0].HeaderText = "S#";
                g43.Columns[1].HeaderText = "Particulars";
                g43.Columns[2].HeaderText = "Value/Amount";
                g43.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g43.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g43.BackgroundColor = this.BackColor;
                g43.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                g43.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g43.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g43.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                g43.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g43.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                g43.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            catch (Exception) { }
            // Every picker shows dd-MM-yyyy and starts from CModule.systemDate. Tab 2 starts one
            // month back and tab 4 three months back. AddMonths clamps the day to the end of a
            // shorter month, so the 31st can become the 30th.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();

            dtpFrom2.Format = DateTimePickerFormat.Custom;
            dtpFrom2.CustomFormat = "dd-MM-yyyy";
            dtpFrom2.Text = CModule.systemDate.AddMonths(-1).ToLongDateString();

            dtpTo2.Format = DateTimePickerFormat.Custom;
            dtpTo2.CustomFormat = "dd-MM-yyyy";
            dtpTo2.Text = CModule.systemDate.ToLongDateString();

            dtpFrom4.Format = DateTimePickerFormat.Custom;
            dtpFrom4.CustomFormat = "dd-MM-yyyy";
            dtpFrom4.Text = CModule.systemDate.AddMonths(-3).ToLongDateString();

            dtpTo4.Format = DateTimePickerFormat.Custom;
            dtpTo4.CustomFormat = "dd-MM-yyyy";
            dtpTo4.Text = CModule.systemDate.ToLongDateString();
            string epFromDate;
            try
            {
                //year picker showing 3 years including current year, current or previous month
                epFromDate = "1";
                // The year picker allows only three values: the previous year, the current year
                // and the next year.
                nudYear3.Minimum = System.DateTime.Now.Year-1;
                nudYear3.Maximum = System.DateTime.Now.Year+1;
                if (epFromDate.Equals("1"))
                {
                    cmbMonth3.SelectedIndex = System.DateTime.Now.Month - 1;
                    nudYear3.Value = System.DateTime.Now.Year;
                }
                else
                {
                    System.DateTime dt = System.DateTime.Now;
                    if (dt.Month > 1)
                    {
                        cmbMonth3.SelectedIndex = System.DateTime.Now.Month - 2;
                        nudYear3.Value = System.DateTime.Now.Year;
                    }
                    else
                    {
                        cmbMonth3.SelectedIndex = 11;
                        nudYear3.Value = System.DateTime.Now.Year - 1;
                    }

                }
            }
            catch (Exception) { }
            try
            {
                // The image file depends on DbModule.rensalin. If it cannot be loaded, the catch
                // keeps the current background.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception) { }
            // Marks setup as finished, set only after every earlier step has run.
            formLoaded = true;
            mainPgbar.Visible = false;
            // tabMain3 is placed 10 px from the top and centered across the form. For example, a
            // form width of 1200 and a panel width of 1000 give Left = 100.
            tabMain3.Top = 10;
            tabMain3.Left = (this.Width - tabMain3.Width) / 2;
        }
		
		// clsoing form on button click
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Tag is split on ';' and the part after it is read as an int. The first matching
            // entry in CModule.displayorder is reset to 0. For example, Tag "3;17" clears the
            // first slot holding 17. If Tag is null, has no ';' or is not numeric, the reset is
            // skipped, and the form closes either way.
            try
            {
                String[] subfrmNo = this.Tag.ToString().Split(';');
                //reset selected submenu
                for (int i = 0; i < CModule.displayorder.Length && subfrmNo.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(subfrmNo[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception) { }
            this.Close();
        }
    }
}
