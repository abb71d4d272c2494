/*
 * Windows Forms screen with two tab pages for gas cylinder transactions; each tab pairs a detail
 * grid (g1 or g3) with a one-row grid (g2 or g4) whose column headers show grand totals. The Load
 * handler finds the main window's progress bar and points three SqlCommands at the shared
 * DbModule.con connection. It also sizes grid columns from the header text boxes scaled by a
 * configured offset, reads display settings and customer categories, and fetches the next
 * "cylReceiptNo" and "cylReturnNo" entry numbers. Customer selection is ignored until loading sets
 * formLoaded. After that, picking a customer fills g1 with that customer's sold cylinders whose
 * sale row has rtnSrcId=0, computing tiered rent per row. Closing zeroes this form's slot in
 * CModule.displayorder before the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class GasCylinderReceiveReturn : Form
    {
        /// <summary>
        /// All three commands share DbModule.con. The Load handler makes cmdR and cmdW
        /// stored-procedure commands, while cmdT keeps the default text type and runs the inline
        /// SQL built in cmbCustomer_SelectedIndexChanged.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Starts as two decimal places; the Load handler switches it to three unless the
        /// "paisaHas2DigitsOnly" entry value is "1". For example, a rent of 12.5 shows as "12.50"
        /// or "12.500".
        /// </summary>
        private String fmtStr = "{0:0.00}";
        bool formLoaded = false;
        /// <summary>
        /// Named positions for the 22 columns of g1, from 0 to 21, matching g1.ColumnCount. The
        /// handlers below index cells with the same numbers directly; for example, cyn=8 is the
        /// column set to "Y" for each listed cylinder.
        /// </summary>
        private const int sl=0, cn=1, gr=2, dt=3, dy=4, ryn=5, rd=6, rc=7, cyn=8, cd=9, cc=10, tt=11, it=12, qy=13, en=14, cal=15, rp=16, srh = 17, slh=18, clh=19, st=20, sth=21;
        /// <summary>
        /// Same 0 to 21 positions for the 22 columns of g3 on the second tab.
        /// </summary>
        private const int sl2 = 0, cn2 = 1, gr2 = 2, dt2 = 3, dy2 = 4, ryn2 = 5, rd2 = 6, rc2 = 7, cyn2 = 8, cd2 = 9, cc2 = 10, tt2 = 11, it2 = 12, qy2 = 13, en2 = 14, cal2 = 15, rp2 = 16, srh2 = 17, slh2 = 18, clh2 = 19, st2 = 20, sth2 = 21;
        bool checkDateValidity = false, changes = false;
        private int columnNdx = 0;
        private bool searchActive = false;

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ToolTip toolTip1;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain;
        private Label lblCustNo;
        private Label lblSalesTo;
        private ComboBox cmbCustomer;
        private Label lblCustomerDetails;
        private Label lblBillNo;
        private TextBox txtEntryNo;
        private Button btnEntryNo;
        private CheckBox chkAuto;
        private DateTimePicker dtpDate;
        private Label lblDate;
        private TableLayoutPanel tabMiddle;
        private DataGridView g1;
        private Label label12;
        private TextBox txtSl;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private TextBox txtCylNo;
        private TextBox txtGrade;
        private TextBox txtDays;
        private TextBox txtRentDue;
        private TextBox txtRentCharged;
        private TextBox txtCap;
        private TextBox txtCapDue;
        private TextBox txtCapCharged;
        private TextBox txtTotal;
        private Label label22;
        private TextBox txtDate;
        private Button cmdPlus;
        private Label label23;
        private TextBox txtReceive;
        private DataGridView g2;
        private TableLayoutPanel tableLayoutPanel6;
        private Button btnOk;
        private Button btnEdit;
        private Button btnRemove;
        private Button button1;
        private Button btnPrint;
        private Button button4;
        private Button btnSetReturnY;
        private Button btnSetCapY;
        private Label label24;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label25;
        private Label label26;
        private TextBox textBox3;
        private Button button2;
        private ComboBox comboBox1;
        private Label label27;
        private CheckBox checkBox1;
        private DateTimePicker dateTimePicker1;
        private Label label28;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label29;
        private TextBox textBox4;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private Label label39;
        private TextBox textBox14;
        private DataGridView dataGridView1;
        private Button button3;
        private Label label40;
        private TextBox textBox15;
        private DataGridView dataGridView2;
        private Label label41;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel3;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button12;
        private TableLayoutPanel tabMain2;
        private Label label42;
        private Label lblCustomerDetails2;
        private Label label45;
        private TextBox txtEntryNo2;
        private Button btnEntryNo2;
        private ComboBox cmbCustomer2;
        private Label label46;
        private CheckBox chkAuto2;
        private DateTimePicker dtpDate2;
        private Label label47;
        private TableLayoutPanel tabMiddle2;
        private Label label48;
        private TextBox txtSl2;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private TextBox txtCylNo2;
        private TextBox txtGrade2;
        private TextBox txtDays2;
        private TextBox txtRentDue2;
        private TextBox txtRentCharged2;
        private TextBox txtCap2;
        private TextBox txtCapDue2;
        private TextBox txtCapCharged2;
        private TextBox txtTotal2;
        private Label label58;
        private TextBox txtDate2;
        private DataGridView g3;
        private Button cmdPlus2;
        private Label label59;
        private TextBox txtReturn;
        private DataGridView g4;
        private Label label60;
        private TableLayoutPanel tableLayoutPanel8;
        private Button btnOk2;
        private Button button16;
        private Button btnPrint2;
        private Button btnHelp2;
        private Button btnSetReturnY2;
        private Button btnSetCapY2;
        private Button btnEdit2;
        private Button btnRemove2;
        private TextBox txtCustNo;
        private TextBox txtLetter;
        private Label lblLetter;
        private ComboBox cmbCustomerType;
        private Label lblStatus;
        private Label lblStatus2;
        private Button btnExcel;
        private Button btnExcel2;

        /// <summary>
        /// Besides the designer setup, DoubleBuffered works together with the composited window
        /// style from CreateParams to cut redraw flicker across the many grids and panels.
        /// </summary>
        public GasCylinderReceiveReturn()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        private DataGridViewTextBoxEditingControl dgvTxtBox = new DataGridViewTextBoxEditingControl();
        /// <summary>
        /// Set by the Load handler to the trimmed receipt number that DbModule.getEntryNo returned,
        /// so a later comparison can tell whether the user changed it.
        /// </summary>
        String oldEntryNo = "";
        /// <summary>
        /// Trimmed return entry number captured at load, the second-tab counterpart of oldEntryNo.
        /// </summary>
        String oldEntryNo2 = "";
        String oldLetter = "";
        /// <summary>
        /// Loaded from the "showCustomerListOnLetter" entry value; true only when that value is
        /// "1".
        /// </summary>
        private bool showCustomerListOnLetter = false;
        /// <summary>
        /// ORing 0x02000000 into ExStyle asks Windows to paint the form and all its child controls
        /// in one double-buffered pass. This way overlapping panels and grids do not flash while
        /// they repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        System.Windows.Forms.DataGridViewRow gdr;
        /// <summary>
        /// Fourth item (index 3) of the "statusStrip" control on the open form named "MainForm",
        /// looked up during load and then set to show a value of 25 out of 200.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// True only when the "askb4SavingIm" app setting is exactly "1".
        /// </summary>
        private bool askB4SavingIm = false;
        /// <summary>
        /// Load handler for the form. The order matters: grids are laid out before any data
        /// arrives, settings and entry numbers are read next, and formLoaded is set last so the
        /// customer handler only runs against a fully prepared form.
        /// </summary>
        private void PolicyRates_Load(object sender, EventArgs e)
        {
            Form f;
            StatusStrip ss;
            // Any failure finding the main form, its status strip or the item at index 3 is
            // swallowed, which leaves mainPgbar unassigned.
            try
            {
                f = Application.OpenForms["MainForm"];
                ss = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception ex) { }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // cmdT keeps CommandType.Text because it carries raw SQL; only cmdR and cmdW are
            // switched to stored procedures below.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader sd = null;
            int i = -1;
            System.Windows.Forms.DataGridViewRow dr = null;

            // g1 gets 22 columns to match the sl..sth constants; the initial two rows are blanked
            // further down.
            g1.RowCount = 2;
            g1.ColumnCount = 22;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            g1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            // With EditProgrammatically, a cell only enters edit mode when code calls BeginEdit,
            // so typing or clicking alone never changes the receive or totals grids.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;

            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g3.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g3.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            g3.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            g4.EditMode = DataGridViewEditMode.EditProgrammatically;
            float resMulFactor = 0;
            // Everything in this block depends on both app settings being present. A missing
            // "askb4SavingIm" or a non-numeric "columResolutionOffset" throws, and the empty catch
            // leaves the grids with only the layout applied up to that point.
            try
            {
                string x = System.Configuration.ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = x.Equals("1") ? true : false;
                // The offset is a percentage added to 100. For example, an offset of 10 gives 110,
                // so an 80-pixel text box yields an 88-pixel column; an offset of -10 gives 90 and
                // a 72-pixel column.
                resMulFactor = (100 + float.Parse(System.Configuration.ConfigurationManager.AppSettings["columResolutionOffset"]));
                float wa = this.tabMiddle.Width * resMulFactor / 100;
                // The row header lines up with the cmdPlus button, and columns 0 to 11 line up
                // with the text boxes of tabMiddle in the same order. This keeps each grid column
                // directly under its entry box. Convert.ToInt16 throws for widths above 32767.
                g1.RowHeadersWidth = (int)Convert.ToInt16(cmdPlus.Width * resMulFactor / 100);
                g1.Columns[0].Width = (int)Convert.ToInt16(txtSl.Width * resMulFactor / 100);
                g1.Columns[1].Width = (int)Convert.ToInt16(txtCylNo.Width * resMulFactor / 100);
                g1.Columns[2].Width = (int)Convert.ToInt16(txtGrade.Width * resMulFactor / 100);
                g1.Columns[3].Width = (int)Convert.ToInt16(txtDate.Width * resMulFactor / 100);
                g1.Columns[4].Width = (int)Convert.ToInt16(txtDays.Width * resMulFactor / 100);
                g1.Columns[5].Width = (int)Convert.ToInt16(txtReceive.Width * resMulFactor / 100);
                g1.Columns[6].Width = (int)Convert.ToInt16(txtRentDue.Width * resMulFactor / 100);
                g1.Columns[7].Width = (int)Convert.ToInt16(txtRentCharged.Width * resMulFactor / 100);
                g1.Columns[8].Width = (int)Convert.ToInt16(txtCap.Width * resMulFactor / 100);
                g1.Columns[9].Width = (int)Convert.ToInt16(txtCapDue.Width * resMulFactor / 100);
                g1.Columns[10].Width = (int)Convert.ToInt16(txtCapCharged.Width * resMulFactor / 100);
                g1.Columns[11].Width = (int)Convert.ToInt16(txtTotal.Width * resMulFactor / 100);
                // Serial, date, days, column 5 and the Y/N column 8 are centred; the money columns
                // 6, 7, 9, 10 and 11 are right-aligned further down.
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // g2 copies g1's column count and widths one by one, so its cells sit exactly
                // under the matching g1 columns.
                g2.ColumnCount = g1.ColumnCount;
                for (int ic = 0; ic < g1.ColumnCount; ic++)
                {
                    g2.Columns[ic].Width = g1.Columns[ic].Width;
                }
                // Because the height equals the header height, only g2's header row is visible;
                // its HeaderText values carry the totals rather than its one data row.
                g2.RowCount = 1;
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 26;
                g2.Height = g2.ColumnHeadersHeight;
                g2.RowHeadersWidth = (int)Convert.ToInt16(this.g1.RowHeadersWidth);
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Columns 2 and 3 together read "GRAND TOTAL", and columns 7, 10 and 11 (aligned
                // with the rent charged, cap charged and total boxes) start at "0.00".
                g2.Columns[2].HeaderText = "GRAND";
                g2.Columns[3].HeaderText = "TOTAL";
                g2.Columns[7].HeaderText = "0.00";
                g2.Columns[10].HeaderText = "0.00";
                g2.Columns[11].HeaderText = "0.00";

                // Writes an empty string into every cell of every row except the last, so later
                // ToString calls on these cells see text rather than null.
                i = 0;
                for (; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    for (int j = 0; j < g1.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "";
                    }
                }

                // Columns 14 to 21 are hidden. cmbCustomer_SelectedIndexChanged fills most of them
                // with the sale entry number, source id, serial number, cylinder id, status text
                // and status id, keeping them with the row without displaying them.
                for (int j = 14; j < g1.ColumnCount; j++) g1.Columns[j].Visible = false;
                //RETURN

                g3.RowCount = 2;
                // The return grid g3 repeats g1's layout. Its widths come from the receive tab's
                // header text boxes (txtSl, txtCylNo and so on), so both tabs' grids get identical
                // column widths.
                g3.ColumnCount = 22;
                g3.RowHeadersWidth = (int)Convert.ToInt16(cmdPlus.Width * resMulFactor / 100);
                g3.Columns[0].Width = (int)Convert.ToInt16(txtSl.Width * resMulFactor / 100);
                g3.Columns[1].Width = (int)Convert.ToInt16(txtCylNo.Width * resMulFactor / 100);
                g3.Columns[2].Width = (int)Convert.ToInt16(txtGrade.Width * resMulFactor / 100);
                g3.Columns[3].Width = (int)Convert.ToInt16(txtDate.Width * resMulFactor / 100);
                g3.Columns[4].Width = (int)Convert.ToInt16(txtDays.Width * resMulFactor / 100);
                g3.Columns[5].Width = (int)Convert.ToInt16(txtReceive.Width * resMulFactor / 100);
                g3.Columns[6].Width = (int)Convert.ToInt16(txtRentDue.Width * resMulFactor / 100);
                g3.Columns[7].Width = (int)Convert.ToInt16(txtRentCharged.Width * resMulFactor / 100);
                g3.Columns[8].Width = (int)Convert.ToInt16(txtCap.Width * resMulFactor / 100);
                g3.Columns[9].Width = (int)Convert.ToInt16(txtCapDue.Width * resMulFactor / 100);
                g3.Columns[10].Width = (int)Convert.ToInt16(txtCapCharged.Width * resMulFactor / 100);
                g3.Columns[11].Width = (int)Convert.ToInt16(txtTotal.Width * resMulFactor / 100);
                g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // g4 is set up for g3 the same way g2 is for g1: same column count, copied widths,
                // a header-only height and "GRAND TOTAL" / "0.00" header captions.
                g4.ColumnCount = g3.ColumnCount;
                for (int ic = 0; ic < g1.ColumnCount; ic++)
                {
                    g4.Columns[ic].Width = g3.Columns[ic].Width;
                }
                g4.RowCount = 1;
                g4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g4.ColumnHeadersHeight = 26;
                g4.Height = g4.ColumnHeadersHeight;
                g4.RowHeadersWidth = (int)Convert.ToInt16(this.g1.RowHeadersWidth);
                g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g4.Columns[2].HeaderText = "GRAND";
                g4.Columns[3].HeaderText = "TOTAL";
                g4.Columns[7].HeaderText = "0.00";
                g4.Columns[10].HeaderText = "0.00";
                g4.Columns[11].HeaderText = "0.00";

                i = 0;
                for (; i < g3.RowCount - 1; i++)
                {
                    dr = g3.Rows[i];
                    for (int j = 0; j < g3.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "";
                    }
                }

                // Hides the same bookkeeping columns 14 to 21 on the return grid.
                for (int j = 14; j < g3.ColumnCount; j++) g3.Columns[j].Visible = false;
            
    
            //^^RETURN
            }
            catch (Exception ex) { }

            // select_entryValue takes one key in @pFEntry and returns a single value. The command
            // is run twice with different keys, reusing the same parameter.
            cmdR.CommandText = "select_entryValue";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
            cmdR.Parameters[0].Value = "showCustomerListOnLetter";
            this.showCustomerListOnLetter = (cmdR.ExecuteScalar().ToString()=="1" ? true : false);
            cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
            fmtStr = (cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
            // Clearing the parameters matters here: get_customercategories_all is run with no
            // arguments, and the leftover @pFEntry would otherwise be sent along.
            cmdR.CommandText = "get_customercategories_all";
            cmdR.Parameters.Clear();
            sd = cmdR.ExecuteReader();
            while (sd.Read())
            {
                cmbCustomerType.Items.Add(sd["category"].ToString());
            }
            sd.Close();
            // The "-Select One-" placeholder is added after the database categories, so it is the
            // last list item, and "GENERAL" is set as the starting text.
            cmbCustomerType.Items.Add("-Select One-");
            cmbCustomerType.Text = "GENERAL";
            

            // Both entry numbers come from DbModule.getEntryNo for the login location, one per
            // tab: receipt for the first tab, return for the second.
            txtEntryNo.Text = DbModule.getEntryNo("cylReceiptNo", DbModule.loginLocationId);
            oldEntryNo = txtEntryNo.Text.Trim();
            txtEntryNo2.Text = DbModule.getEntryNo("cylReturnNo", DbModule.loginLocationId);
            oldEntryNo2 = txtEntryNo2.Text.Trim();
            // Both pickers display day-month-year and start at CModule.systemDate rather than the
            // machine clock.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            dtpDate2.Format = DateTimePickerFormat.Custom;
            dtpDate2.CustomFormat = "dd-MM-yyyy";
            dtpDate2.Text = CModule.systemDate.ToLongDateString();
            try
            {
                // The background depends on DbModule.rensalin. If the image file is missing, the
                // exception is caught and the form loads without a background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                // The form and both tab pages share one Image object, so the file is read only
                // once.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception ex) { }

            // Setting the flag before the calls below lets handlers that check formLoaded, such as
            // cmbCustomer_SelectedIndexChanged, do their work.
            formLoaded = true;
            cmbSuppliertype_SelectedIndexChanged(sender, e);
            txtLetter_Leave(sender, e);
            // Centres tabMain2 horizontally. For example, a 1000-pixel form and an 800-pixel panel
            // give Left = 100.
            tabMain2.Top = 10;
            tabMain2.Left = (this.Width - tabMain2.Width)/2;
        }

        /// <summary>
        /// Tag is expected to look like "name;number". The number is parsed and the first
        /// CModule.displayorder slot holding it is set to 0; for example, Tag "x;7" clears the
        /// first slot equal to 7.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                String[] str = this.Tag.ToString().Split(new char[] { ';' });
                // The str.Length > 1 test skips the search when the Tag has no ';' part. A null
                // Tag or a non-numeric second part throws, and the error is ignored so that Close
                // still runs.
                for (int i = 0; i < CModule.displayorder.Length && str.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(str[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception ex) { }
            Close();
        }

        private void cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader sd=null;
            System.Windows.Forms.DataGridViewRow dr;
            int i = -1, n=0;
            String str="";
            float rent = 0;

            int noRent = 0, days1 = 0, days2 = 0, days3= 0, x = 0;
            float rate1 = 0, rate2 = 0, rate3 = 0;
            int ttlDays = 0;
            // Nothing happens for the placeholder entry or while the form is still loading.
            if (cmbCustomer.Text.Equals("-Select One-") || !formLoaded) return;
            try
            {
                // Counting query: it takes only rows from non-cancelled sales (pm.cancel=0, sa=1)
                // of the customer whose sale-cylinder row has rtnSrcId=0, and turns a null count
                // into 0.
                str = "declare @pEntries smallint; set @pEntries=(select count(cb.slNo) from saleCylinderSub cb join cylinderMaster cm on cb.cylId=cm.cylId left join cylinderGrades cg on cm.gradeId=cg.gradeId left join cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' join salessub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo join salesMaster pm on cb.srcId=pm.srcId join itemsMaster im on pb.prodId=im.prodId where cb.rtnSrcId=0 and pm.accId=(select accId from customers where customer=@pCustomer) and pm.cancel=0 and sa=1) if @pEntries is null set @pEntries=0 select @pEntries";
                cmdT.CommandText = str;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pCustomer", cmbCustomer.Text);
                n = int.Parse(cmdT.ExecuteScalar().ToString());
                // Shrinking to one row first removes the previous customer's rows, then the grid
                // grows to n data rows plus spare rows.
                g1.RowCount = 1;
                g1.RowCount = n + 2;
                if (n > 0)
                {

                    // The list query adds a join to cylinderStatus that the count query lacks, so
                    // it can return fewer rows than n. Days is the DATEDIFF from the sale date to
                    // the date in dtpDate, written into the SQL text via CModule.yyyymmdd, while
                    // the customer still goes in as a parameter. Results are sorted by cylinder
                    // number.
                    str = "select cb.slNo,cm.cylNo,cg.fgrade,"+
                                   "DATEDIFF(DAY,salesdate,'" + CModule.yyyymmdd(dtpDate.Value) + "') 'Days'," +
                            "0 as rent,cr.capRate, im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,salesdate,3) 'entryNo', convert(varchar,salesdate,3) 'salesdate',cr.norent,cr.days1,cr.rent1,cr.days2,cr.rent2,cr.days3,cr.rent3,cr.capRate,cb.srcId,cb.cylId,st.fstatus,cm.statusId " +
              " from saleCylinderSub cb "+
                   " join cylinderMaster cm on cb.cylId=cm.cylId"+
                                    " left join cylinderGrades cg on cm.gradeId=cg.gradeId " +
                                " join cylinderStatus st on cm.statusId=st.statusId" +
                                    " left join cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' " +
                    " join salessub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo "+
                                    "join salesMaster pm on cb.srcId=pm.srcId " +
                    "join itemsMaster im on pb.prodId=im.prodId " +
                    "where cb.rtnSrcId=0 " +
                    " and pm.accId=(select accId from customers where customer=@pCustomer) and pm.cancel=0 and sa=1 order by cm.cylNo";
                cmdT.CommandText = str;
                sd = cmdT.ExecuteReader();
                while(sd.Read())
                {
                    // i starts at -1, so the first row read goes into row 0 with the serial "1".
                    i++;
                    dr = g1.Rows[i];
                    dr.Cells[0].Value = (i + 1).ToString();
                    dr.Cells[1].Value = sd["cylNo"].ToString();
                    dr.Cells[2].Value = sd["fgrade"].ToString();
                    dr.Cells[3].Value = sd["salesDate"].ToString();
                    dr.Cells[4].Value = sd["days"].ToString();
                    dr.Cells[5].Value = "";
                    // Column 8 starts as "Y" for every listed cylinder.
                    dr.Cells[8].Value = "Y";
                    ttlDays = int.Parse(sd["days"].ToString());
                    // cylinderRent is a left join, so a grade without a custRent='Y' row gives
                    // empty strings here. int.Parse then throws, and the catch closes the reader
                    // and shows the message, leaving the rows filled so far.
                    noRent = int.Parse(sd["noRent"].ToString());
                    days1 = int.Parse(sd["days1"].ToString());
                    rate1 = float.Parse(sd["rent1"].ToString());
                    days2 = int.Parse(sd["days2"].ToString());
                    rate2 = float.Parse(sd["rent2"].ToString());
                    days3 = int.Parse(sd["days3"].ToString());
                    rate3 = float.Parse(sd["rent3"].ToString());
                    rent = 0;
                    // Tiered rent: the first noRent days are free, the next days1 days cost rate1
                    // each, the next days2 days cost rate2 each, and every remaining day costs
                    // rate3. Example: noRent 7, days1 10 at 2, days2 10 at 3, rate3 5, held 30
                    // days. That gives x = 23 and rent 20; then x = 13 adds 30; then x = 3 adds
                    // 15, for 65.
                    if (ttlDays > noRent)
                    {
                        x = ttlDays - noRent;
                        rent = rate1 * (x>days1 ? days1 : x);
                        x = x - days1;
                        if (x > 0)
                            rent += rate2 * (x > days2 ? days2 : x);
                        x = x - days2;
                        if (x > 0)
                            rent += rate3 * x;
                    }
                    // Rent due (6) and rent charged (7) start equal, as do cap due (9) and cap
                    // charged (10), all formatted with fmtStr. Column 11 is given the rent figure.
                    dr.Cells[6].Value = String.Format(fmtStr, rent); ;
                    dr.Cells[7].Value = dr.Cells[6].Value.ToString();
                    dr.Cells[9].Value = String.Format(fmtStr, float.Parse(sd["capRate"].ToString()));
                    dr.Cells[10].Value = dr.Cells[9].Value.ToString();
                    dr.Cells[11].Value = String.Format(fmtStr, rent);
                    dr.Cells[12].Value = sd["item"].ToString();
                    dr.Cells[13].Value = sd["quantity"].ToString();
                    // The hidden columns keep the sale entry number with its date, plus srcId,
                    // slNo, cylId and the cylinder status, so each row can be traced back to its
                    // sale line.
                    dr.Cells[14].Value = sd["entryNo"].ToString();
                    dr.Cells[17].Value = sd["srcId"].ToString();
                    dr.Cells[18].Value = sd["slNo"].ToString();
                    dr.Cells[19].Value = sd["cylId"].ToString();
                    dr.Cells[20].Value = sd["fstatus"].ToString();
                    dr.Cells[21].Value = sd["statusId"].ToString();
                }
                sd.Close();
                // i is the index of the last filled row, so i + 2 keeps the filled rows plus one
                // spare. This trims any extra rows left when the count query returned more than
                // the list query, and with no rows read it leaves a single row.
                g1.RowCount = i+2;
                // btnOk is enabled only when the count was positive and the loop finished without
                // an exception.
                btnOk.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // On any error the reader is closed if it is still open, because cmdT and the
                // shared connection are reused by later calls.
                if (sd != null && !sd.IsClosed) sd.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaving the customer number box runs the same handler as a selection change in the
        /// sales-to list, with the same sender and event arguments.
        /// </summary>
        private void txtCustNo_Leave(object sender, EventArgs e)
        {
            cmbSalesTo_SelectedIndexChanged(sender, e);
        }

    }
}
