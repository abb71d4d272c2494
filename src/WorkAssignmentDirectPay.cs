/*
 * Runs a Windows Forms screen for work-assignment direct payments. On load it reads settings for
 * the login location from the registry and locations tables and looks up the names of configured
 * accounts. It also reads a user permission flag, cash counter captions and customers for
 * autocomplete. It then sizes and styles the g0 entry grid, its g02 totals strip and the date
 * pickers. The three SqlCommand fields are created in ReceiptsPayments_Load on the shared
 * DbModule.con, so btnNewParticulars_Click depends on Load having run first. Both handlers report
 * progress through the progress bar that Load finds on the main form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace Welsaren
{
    public partial class WorkAssignmentDirectPay : System.Windows.Forms.Form
    {
        /// <summary>
        /// fmtStr is chosen in Load from paisaHas2DigitsOnly: "1" gives "{0:0.00}" and any other
        /// value gives "{0:0.000}", so 12.5 would format as "12.50" or "12.500".
        /// </summary>
        string checkLocation = "", fmtStr = "";
        short sL = 1, dt = 2, pr = 3, en2 = 7, en = 4, dr = 5, cr = 6, eb = 8;
        bool[] entryNoByHand = new bool[6];
        int ach4 = 1, ac4 = 2, hih4 = 3, yn4 = 4, srh2 = 1, ach2 = 2, ac2 = 3, pa2 = 4, am2 = 5, pp2 = 6, slh2 = 7, clickedId = 0;
        float totalReceipts = 0, totalPayments = 0;
        short jih = 0;
        /// <summary>
        /// askB4SavingIm keeps true unless the registry row is present with a value other than "1".
        /// searchActive stays true until the end of Load.
        /// </summary>
        bool searchActive = true, askB4SavingIm = true;
        string receiptEntryNo = "", voucherEntryNo = "";
        AutoCompleteStringCollection acList = new AutoCompleteStringCollection();
        int sl4 = 0;
        private System.Data.SqlClient.SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Both hold the raw registry strings, and "0" is kept when the row is missing.
        /// </summary>
        string reportContentBold = "0", showBorderInLogoPdf = "0";
        /// <summary>
        /// The names ending in 0 are column indexes into g0 and g02, with sl0 below as column 0.
        /// srh0 is the highest, so Load sets ColumnCount to srh0 + 1, which is 8.
        /// </summary>
        int sl2 = 0, ach0 = 1, an0 = 2, ac0 = 3, en0 = 4, pa0 = 5, am0 = 6, srh0 = 7, dt3 = 1, lx3 = 2, dr3 = 3, qy3 = 4, rt3 = 5, am3 = 6, srh3 = 7;
        int sl0 = 0, sl3 = 0, g0R = 0;
        string prevAcName = "";
        /// <summary>
        /// formLoaded only becomes true near the end of Load. charity comes from the registry row
        /// of that name and switches the receipt and voucher number keys to ones built from the
        /// form's Tag.
        /// </summary>
        bool formLoaded = false, charity = false;
        AutoCompleteStringCollection acAcNoList = new AutoCompleteStringCollection();
        /// <summary>
        /// These account ids start as "0" and are replaced from the registry. Load then passes them
        /// as parameters to the second query so their account names can be shown in the lblAcName
        /// labels.
        /// </summary>
        string bankChargesPaidId = "0", bankChargesCollectedId = "0", discountRcvdId = "0", discountAllowedId = "0", interestPaidAccId = "0", interestReceivedAccId = "0";
        /// <summary>
        /// Maps the key accId;custNo (for example accId 12 and custNo C7 give "12;C7") to the
        /// customer name. acAcNoList holds only the names, for txtAcName0 autocomplete.
        /// </summary>
        ExtendedHashTable acAcNoList2 = new ExtendedHashTable();
        #region SmartLinger_Designer_Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        System.Windows.Forms.Label lblHelp, lblTax, lblCode, lblDiscount;
        System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tabMain2;

        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Button btnAdd7;
        private System.Windows.Forms.Button btnEdit7;
        private System.Windows.Forms.Button btnNewParticulars7;
        private System.Windows.Forms.Button btnRemove7;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button bnClear7;
        private System.Windows.Forms.Button btnHelp7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox txtAmount7;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox txtSl7;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.DataGridView g72;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtPassed7;
        private System.Windows.Forms.TextBox txtParticulars7;
        private System.Windows.Forms.TextBox txtAcName7;
        private System.Windows.Forms.Button btnPrintPymtVoucher7;
        private System.Windows.Forms.Button btnPaymentApproval;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.CheckBox chkAuto7;
        private System.Windows.Forms.Button btnEntryNo2;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.DateTimePicker dtpDate7;
        private System.Windows.Forms.TextBox txtEntryNo7;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.TableLayoutPanel tabMain0;
        private System.Windows.Forms.TableLayoutPanel tabTop0;
        private System.Windows.Forms.Button btnX0;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtSl0;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtAcNo0;
        private System.Windows.Forms.TextBox txtAcName0;
        private System.Windows.Forms.Label lblAmount0;
        private System.Windows.Forms.TextBox txtAmount0;
        private System.Windows.Forms.DataGridView g0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button btnAdd0;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnHelp0;
        private System.Windows.Forms.DataGridView g02;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.CheckBox chkPrintVoucherReceipt2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblAcReload2;
        private System.Windows.Forms.Label lblAcReload;
        private System.Windows.Forms.Label lblAcName;
        private System.Windows.Forms.Label lblAcName2;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.Label lblAcDescription;
        private System.Windows.Forms.Label lblAcDescription2;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblAcName3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblAcName4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtPrintVoucherReceiptGap;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSupPaymentEntriesFrom;
        private System.Windows.Forms.Label lblAcReload5;
        private System.Windows.Forms.Label lblAcName5;
        private System.Windows.Forms.Label lblAcDescription5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblAcName6;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lblAcName7;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lblAcName8;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label lblAcName9;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label lblAcName10;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btnSearch0;
        private System.Windows.Forms.Button btnRemove0;
        private System.Windows.Forms.Button btnEdit0;
        private System.Windows.Forms.Button btnAddPlus0;
        private System.Windows.Forms.Button btnClear0;
        private System.Windows.Forms.Label lblHelp0;
        private System.Windows.Forms.Button btnPrint0;
        private System.Windows.Forms.DateTimePicker dtpDate0;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cmbWorderNo0;
        private System.Windows.Forms.TextBox txtEntryNo20;
        private System.Windows.Forms.TextBox txtEntryNo0;
        private System.Windows.Forms.CheckBox chkAuto0;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpFromDate0;
        /// <summary>
        /// Found in Load as item 3 of the statusStrip on the open MainForm. Both Load and
        /// btnNewParticulars_Click drive it on a scale of 0 to 200.
        /// </summary>
        ToolStripProgressBar mainPgbar = null;
        /// <summary>
        /// Filled by int.Parse, so a non-numeric registry value throws into Load's outer catch, and
        /// the rest of that try block is skipped.
        /// </summary>
        int reportContentSize = 0;

        public WorkAssignmentDirectPay()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            // Set after InitializeComponent so the form paints through an off-screen buffer. The
            // CreateParams override below adds composited painting for child controls.
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// The extended style makes Windows paint the form and all its children together, bottom to
        /// top, in a double-buffered pass. This reduces flicker on a form with this many controls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Prepares the form in a fixed order. It creates the commands, finds the progress bar and
        /// loads settings, then resolves account names and permissions and loads the customer list.
        /// Grid, picker and tab setup follows, and the from-date handler runs last. Database
        /// failures are swallowed by empty catches, so the grid and picker setup still runs with
        /// whatever was loaded.
        /// </summary>
        private void ReceiptsPayments_Load(object sender, System.EventArgs e)
        {
            SqlDataReader dr2 = null;
            DataGridViewRow row;
            // cmdR and cmdW run stored procedures, and cmdT runs the text queries below. None of
            // them opens the connection, so DbModule.con must already be open or ExecuteReader
            // throws into the catch.
            this.cmdR = new System.Data.SqlClient.SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdR.CommandType = System.Data.CommandType.StoredProcedure;

            this.cmdW = new System.Data.SqlClient.SqlCommand();
            this.cmdW.Connection = DbModule.con;
            this.cmdW.CommandType = System.Data.CommandType.StoredProcedure;

            this.cmdT = new System.Data.SqlClient.SqlCommand();
            this.cmdT.Connection = DbModule.con;
            try
            {
                // Looks up the main window by name and assumes its fourth status strip item is a
                // ToolStripProgressBar.
                Form mf = Application.OpenForms["MainForm"];
                StatusStrip strp = (StatusStrip)mf.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)strp.Items[3];
            }
            catch (Exception)
            {
            }
            // Load moves the bar through 25, 100, 150 and 180 on this 0 to 200 scale.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            String txtSl0Tag = "", txtEntryNo7Tag = "";
            try
            {
                // One round trip returns key/value pairs. Registry rows are selected by key, and
                // the receipt, voucher and subWorkDueNo numbering keys come from locations for the
                // login location only. UNION also drops exact duplicate rows.
                cmdT.CommandText = "select * from registryTable where fentry in('paisaHas2DigitsOnly','singleRtBook'," +
                    "'dfA/cCatId','charity','paymentOnApprovalOnly','askB4SavingIm','slNoFollowsYear','reportContentBold',"+
                    "'reportContentSize','showBorderInLogoPdf','discountRcvdId','discountAllowedId','bankChargesCollectedId'," +
                        "'bankChargesPaidId','interestPaidAccId','interestReceivedAccId','drcRateToday','purchaseAccId','servicePaidId') UNION SELECT fentry,entryValue FROM locations WHERE fentry in('receiptNo','voucherNo','subWorkDueNo') AND locationId=@locationId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                // Each row is matched on its key in column 0. Rows whose key has no branch below
                // are read and passed over.
                while (dr2.Read())
                {
                    if (dr2[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        fmtStr = dr2[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (dr2[0].ToString().Equals("paymentOnApprovalOnly"))
                    {
                        // The raw paymentOnApprovalOnly value is parked on lblAmount0.Tag. It is
                        // compared with "1" after the second query to decide whether txtEntryNo7
                        // gets a voucher number.
                        this.lblAmount0.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("singleRtBook"))
                    {
                        bool singleRtBook = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("charity"))
                    {
                        this.charity = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("askB4SavingIm"))
                    {
                        this.askB4SavingIm = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("reportContentBold"))
                    {
                        reportContentBold = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("reportContentSize")) // reportContentSize
                    {
                        reportContentSize = int.Parse(dr2[1].ToString());
                    }
                    else if (dr2[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        this.showBorderInLogoPdf = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("slNoFollowsYear")) // slNoFollowsYear
                    {
                        // Kept in a local and applied only after the loop, because a UNION with no
                        // ORDER BY returns rows in no fixed order. The entry number needs both
                        // this value and subWorkDueNo together.
                        txtSl0Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("receiptNo")) // receiptNo
                    {
                        receiptEntryNo = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("voucherNo")) // voucherNo
                    {
                        voucherEntryNo = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("subWorkDueNo")) // subWorkDueNo
                    {
                        txtEntryNo7Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("servicePaidId"))
                    {
                        // The servicePaidId value is stored on txtEntryNo20.Tag.
                        txtEntryNo20.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("bankChargesPaidId"))
                    {
                        bankChargesPaidId = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("bankChargesCollectedId"))
                    {
                        bankChargesCollectedId = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("discountRcvdId"))
                    {
                        discountRcvdId = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("discountAllowedId"))
                    {
                        discountAllowedId = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("interestPaidAccId"))
                    {
                        interestPaidAccId = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("interestReceivedAccId"))
                    {
                        interestReceivedAccId = dr2[1].ToString();
                    }
                }
                dr2.Close();
                // Charity mode ignores the per-location numbers and uses keys built from the
                // form's Tag. A Tag of "abc;3" gives "abc;3RtNo" and "abc;3VrNo".
                if (charity)
                {
                    receiptEntryNo = this.Tag.ToString() + "RtNo";
                    voucherEntryNo = this.Tag.ToString() + "VrNo";
                }
                txtEntryNo0.Tag = txtSl0Tag;
                // Built from the subWorkDueNo key together with the slNoFollowsYear value.
                txtEntryNo0.Text = DbModule.getEntryNoWithYear2(txtEntryNo7Tag, txtSl0Tag);

                // Each row is labelled in ftype. Six rows carry account names for the configured
                // ids, and 'ac' rows carry categories other than 'Receipt/Payment'. 'cc' rows
                // carry cash counter captions, and one 'pa' row appears only if the login user
                // holds the 'Payments without Approval' permission. ORDER BY ftype,fentry makes
                // the captions reach acList in alphabetical order.
                cmdT.CommandText = " select 'bp' 'ftype',account 'fentry' "+
                    "from accounts where accId=@bankChargesPaidId" +
                    " UNION select 'bc' 'ftype',account 'fentry' " +
                        "from accounts where accId=@bankChargesCollectedId" +
                    " UNION select 'dr' 'ftype',account 'fentry' "+
                    "from accounts where accId=@discountRcvdId" +
                    " UNION select 'da' 'ftype',account 'fentry' "+
                    "from accounts where accId=@discountAllowedId" +
                    " UNION select 'ip' 'ftype',account 'fentry' " +
                    "from accounts where accId=@interestPaidAccId" +
                    " UNION select 'ir' 'ftype',account 'fentry' " +
                    "from accounts where accId=@interestReceivedAccId" +
                    " UNION select 'ac' 'ftype',fcategory 'fentry' " +
                        "from accountcategories where fcategory<>'Receipt/Payment'" +
                    " UNION  select 'cc' 'ftype',caption 'fentry' from cashCounterCaptions" +
                    " UNION select 'pa' 'ftype','ok' 'fentry' from userPermissions ur"
                    + " join permissionss p on ur.permissionId=p.permissionId"
                    + " join users u on ur.userId=u.userId"
                    + " join employees e on u.accId=e.employeeId"
                + " where ur.permissionId in (SELECT permissionId FROM permissionss WHERE permission in(" +
                "'Payments without Approval')) and ur.userId=@userId"
                +
                " ORDER BY ftype,fentry";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@bankChargesPaidId", bankChargesPaidId);
                cmdT.Parameters.AddWithValue("@bankChargesCollectedId", bankChargesCollectedId);
                cmdT.Parameters.AddWithValue("@discountRcvdId", discountRcvdId);
                cmdT.Parameters.AddWithValue("@discountAllowedId", discountAllowedId);
                cmdT.Parameters.AddWithValue("@interestPaidAccId", interestPaidAccId);
                cmdT.Parameters.AddWithValue("@interestReceivedAccId", interestReceivedAccId);
                cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                while (dr2.Read())
                {
                    // Rows with a NULL name are skipped, so a label keeps its designer text when
                    // its account id matches no account.
                    if (dr2[1] != DBNull.Value)
                    {
                        if (dr2["ftype"].ToString().Equals("dr"))
                        {
                            this.lblAcName.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("bp"))
                        {
                            // The bank charges paid account name is shown in two places.
                            this.lblAcName2.Text = dr2[1].ToString();
                            this.lblAcName3.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("sa"))
                        {
                            this.lblAcName4.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("pp"))
                        {
                            this.lblAcName5.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("da"))
                        {
                            this.lblAcName6.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("bc"))
                        {
                            this.lblAcName7.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("pc"))
                        {
                            this.lblAcName8.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("ip"))
                        {
                            this.lblAcName9.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("ir"))
                        {
                            this.lblAcName10.Text = dr2[1].ToString();
                        }
                        else if (dr2["ftype"].ToString().Equals("cc"))
                        {
                            // Captions feed txtParticulars7 suggestions once setAutoComplete
                            // assigns acList.
                            this.acList.Add(dr2[1].ToString());
                        }
                        else if (dr2["ftype"].ToString().Equals("pa"))
                        {
                            // txtAmount0.Tag becomes "1" only when the permission row is returned.
                            // Otherwise it keeps whatever value it had before.
                            this.txtAmount0.Tag = "1";
                        }
                    }
                }
                dr2.Close();
                cmdT.Parameters.Clear();

                // This reads the paymentOnApprovalOnly value stored above. When it is "1", the
                // next voucher number comes from voucherEntryNo, which may be the charity key
                // built earlier.
                if (this.lblAmount0.Tag.ToString().Equals("1"))
                {
                    txtEntryNo7.Text = DbModule.getEntryNoWithYear2(voucherEntryNo,
                                    txtSl0Tag);
                    mainPgbar.Value = 180;
                    formLoaded = false;
                }

                // Loads customers whose csb is 'T'. Column 0 is the "accId;custNo" key and column
                // 1 the name, and they feed both autocomplete lists.
                cmdT.CommandText = "select convert(varchar,accId)+';'+custNo,customer from customers c"
                    + " where c.csb in('T')";
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                while (dr2.Read())
                {
                    acAcNoList.Add(dr2[1].ToString());
                    acAcNoList2.Add(dr2[0].ToString(), dr2[1].ToString());
                }
                dr2.Close();
                // Called only after acList and acAcNoList are filled, so both text boxes get
                // populated sources.
                setAutoComplete();
            }
            catch (Exception)
            {
            }
            // Runs outside the try, so it happens even if the queries failed. For example, 40
            // customers give 43 rows, and a failed load gives 3.
            g0.RowCount = acAcNoList.Count + 3;
            g0.ColumnCount = srh0 + 1;
            txtSl0.Text = "1";
            // The ach0 and srh0 columns stay in the grid for code to use but are not shown.
            g0.Columns[ach0].Visible = false;
            g0.Columns[srh0].Visible = false;
            // Each column is 3 pixels wider than the entry control for that field, and the row
            // header matches btnX0. This keeps the grid lined up under the input row.
            g0.RowHeadersWidth = btnX0.Width;
            g0.Columns[sl0].Width = txtSl0.Width + 3;
            g0.Columns[an0].Width = txtAcNo0.Width + 3;
            g0.Columns[ac0].Width = txtAcName0.Width + 3;
            g0.Columns[en0].Width = cmbWorderNo0.Width + 3;
            g0.Columns[pa0].Width = txtEntryNo20.Width + 3;
            g0.Columns[am0].Width = txtAmount0.Width + 3;

            // g02 is a two-row strip with g0's column count and widths. Its header cells act as
            // the "GRAND TOTAL" caption and the amount total, which starts at 0.00.
            g02.RowCount = 2;
            g02.ColumnCount = g0.ColumnCount;
            g02.Columns[ach0].Visible = false;
            for (int i = 0; i < g0.ColumnCount; i++)
            {
                g02.Columns[i].Width = g0.Columns[i].Width;
            }
            g02.Columns[ac0].HeaderText = "GRAND TOTAL";
            g02.Columns[am0].HeaderText = "0.00";

            // Every row except the last gets "" in each cell, so later reads of Value on those
            // rows see empty strings rather than null.
            for (int j = 0; j < g0.RowCount - 1; j++)
            {
                row = g0.Rows[j];
                for (int i = 0; i < g0.ColumnCount; i++)
                {
                    row.Cells[i].Value = "";
                }
            }

            // Cells cannot be typed into directly, so rows change only through code, such as the
            // entry controls and buttons.
            g0.EditMode = DataGridViewEditMode.EditProgrammatically;
            g0.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g0.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g0.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g0.BackgroundColor = BackColor;
            g0.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g0.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g0.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g0.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g0.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g0.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g0.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g0.Columns[sl0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g0.Columns[am0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g02.Columns[am0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            g02.Columns[am0].SortMode = DataGridViewColumnSortMode.NotSortable;

            g7.EditMode = DataGridViewEditMode.EditProgrammatically;
            g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g7.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g7.BackgroundColor = BackColor;
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g7.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g7.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // All three pickers show dd-MM-yyyy. dtpFromDate0 starts on the same day two years
            // before CModule.systemDate, and a 29 February system date becomes 28 February.
            dtpDate0.Format = DateTimePickerFormat.Custom;
            dtpDate0.CustomFormat = "dd-MM-yyyy";
            dtpDate0.Text = CModule.systemDate.ToLongDateString();
            dtpFromDate0.Format = DateTimePickerFormat.Custom;
            dtpFromDate0.CustomFormat = "dd-MM-yyyy";
            dtpFromDate0.Text = CModule.systemDate.AddYears(-2).ToLongDateString();
            dtpDate7.Format = DateTimePickerFormat.Custom;
            dtpDate7.CustomFormat = "dd-MM-yyyy";
            dtpDate7.Text = CModule.systemDate.ToLongDateString();

            try
            {
                // The image file depends on DbModule.rensalin. The tab removals share this try, so
                // a missing image file leaves tabPage2 and tabPage5 in place.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin == true ? "frntlogo3.jpg" : "veltenex2.jpg"));
                tabPage0.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                tabPage5.BackgroundImage = this.BackgroundImage;

                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage5);
            }
            catch (Exception)
            {
            }

            lblHelp0.Text = "Type Farmer Name under Customer/Suppler, Latex Qty [in Kg] under Latex, DRC[%] and KG Rate, one by one, Finally Click OK";

            // Both flags are set before the explicit dtpFromDate_ValueChanged call. That call sees
            // the form as loaded, whereas the earlier Text assignments to dtpFromDate0 happened
            // while formLoaded was still false.
            formLoaded = true;
            searchActive = false;
            dtpFromDate_ValueChanged(sender, e);
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Frees this form's slot in CModule.displayorder and closes the form. The Tag is expected
        /// as "name;N". The first slot equal to N is set to 0, and a Tag without ';' leaves the
        /// array unchanged. A null or non-numeric Tag shows the exception message, but the form
        /// still closes.
        /// </summary>
        private void btExit_Click(object sender, System.EventArgs e)
        {
            try
            {
                String[] parTag = this.Tag.ToString().Split(new char[] { ';' });
                for (int i = 0; i < CModule.displayorder.Length && parTag.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(parTag[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }


            this.Close();
        }
        /// <summary>
        /// Shows the static setup steps for income and expense accounts in a message box.
        /// </summary>
        private void btnAcHelp_Click(object sender, EventArgs e)
        {
            String msg = "Step 1. Click New A/c,  Add Income/Expense A/c [See the Help given in that Page]" +
                    "\n\n\nStep 2. Click A/c Category        Select Account Category [ex., GENERAL]," +
                    "\n       Press Y Against the desired A/c    under Type[Y/N] & Rcpt/Pymnt[Y/N]" +
                    "\n         Then Click OK" +
                    "\n\n[Note:  if Y not given under Rcpt/Pymnt, then A/c will not appear in this Page]" +
                    "\n\n\nStep 3.  Type transactions in this page [See Help? for more details]" +
                    "\n\n\n[Note: Sales/Purchases, Payment from/to Customers/Suppliers does not appear here]" +
                    "To see all transactions for the Day, click [Transaction Summary]";
            MessageBox.Show(msg, "[Help?]");
        }
        /// <summary>
        /// Assigns the same collection objects, so btnNewParticulars_Click refills acList in place
        /// rather than replacing it.
        /// </summary>
        private void setAutoComplete()
        {
            txtParticulars7.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtParticulars7.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtParticulars7.AutoCompleteCustomSource = acList;
            txtAcName0.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAcName0.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAcName0.AutoCompleteCustomSource = acAcNoList;

        }
        /// <summary>
        /// Opens the Miscellaneous dialog modally with Tag "cashCounterCaptions" and reloads the
        /// captions only after it closes. The reload uses cmdR, which exists only after Load;
        /// without it the exception is swallowed and acList stays cleared.
        /// </summary>
        private void btnNewParticulars_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr2 = null;
            try
            {
                Miscellaneous mcScreen = new Miscellaneous();
                mcScreen.Tag = "cashCounterCaptions";
                mcScreen.ShowDialog();
            }
            catch (Exception)
            {
            }
            try
            {
                // The list is cleared before refilling so captions are not duplicated. If the
                // procedure call fails after this point, acList stays empty or partly filled.
                acList.Clear();
                this.cmdR.CommandText = "get_cashCounterCaptions";
                cmdR.Parameters.Clear();
                dr2 = this.cmdR.ExecuteReader();
                while (dr2.Read())
                {
                    acList.Add(dr2[0].ToString());
                }
                dr2.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }
    }
}
