namespace Welsaren
{
    public partial class LabMaster : System.Windows.Forms.Form
    {
        private const int sl = 0;
        private const int tc = 1;
        private const int tn = 2;
        private const int nv = 3;
        private const int ut = 4;
        private const int rs = 5;
        private const int ch = 6;
        private const int ca = 7;
        private const int tih = 8;
        private const int tgh = 9;

        private const int sl8 = 0;
        private const int dt8 = 1;
        private const int pr8 = 2;
        private const int am8 = 3;
        private const int dc8 = 4;
        private const int ia8 = 5;
        private const int nt8 = 6;
        private const int sd8 = 7;
        private const int si8 = 8;

        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.DataGridViewRow gdr;

        private int prevg1C = -1;
        private int prevg1R = -1;
        private int g1R;
        private int g1C;

        private int rowCount = 35;
        private int companyType = 1;

        private int pageNumber;
        private bool formLoaded;
        private bool enterKeyPressed;
        private bool hPressed;

        private bool listViewActive;
        private bool dobChanging;
        private bool ageChanging;

        private string fmtStr = "{0:0.00}";
        private string oldEntryNo = "";
        private string patientType = "";
        private string oldPatientNo = "";
        private string oldTestgroup = "";
        private string oldCellTestCode = "";
        private string refreshPatientListLabMints = "0";
        private string requestId = "0";

        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private string cashCounterInLab = "0";

        private System.Windows.Forms.AutoCompleteStringCollection ccCaptionsList =
                                new System.Windows.Forms.AutoCompleteStringCollection();

        private int printed;
        private bool askB4SavingHp;
        private string printLabSampleTime = "";

        private System.ComponentModel.IContainer components = null;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public LabMaster()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;

        private System.Windows.Forms.Button btnNewPatient;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.DateTimePicker dtpDOB;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.TextBox txtPatient;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblWeight0;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblAdmittedDate0;
        private System.Windows.Forms.Label lblGuardian0;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblDob0;
        private System.Windows.Forms.Label lblPatient1;
        private System.Windows.Forms.Label lblHelp2;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label infCardNo2;
        private System.Windows.Forms.ComboBox cmbCardNo;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnWinPrintReport;
        private System.Windows.Forms.CheckBox chkLabPrintContinously;
        private System.Windows.Forms.Button btnWinPrintBill;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtInsurance;
        private System.Windows.Forms.Button btnDosPrintBill;

        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblCollectionDate;
        private System.Windows.Forms.DateTimePicker dtpCollectionDate;

        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.Button btnPdfPrintReport;
        private System.Windows.Forms.Label lblIns;
        private System.Windows.Forms.TextBox txtIns;
        private System.Windows.Forms.ListView lvwDetails;
        private System.Windows.Forms.Label lblCh;
        private System.Windows.Forms.Label lblRs;
        private System.Windows.Forms.TextBox txtRs;
        private System.Windows.Forms.TextBox txtCh;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.TextBox txtTc;
        private System.Windows.Forms.Label lblUt;
        private System.Windows.Forms.TextBox txtTn;
        private System.Windows.Forms.Label lblTv;
        private System.Windows.Forms.TextBox txtNv;
        private System.Windows.Forms.Label lblTn;
        private System.Windows.Forms.Label lblTc;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.TextBox txtUt;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblGroupAmount;
        private System.Windows.Forms.TextBox txtGroupAmount;
        private System.Windows.Forms.ComboBox cmbTestGroup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSearchBill;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpResultTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpSampleTime;
        private System.Windows.Forms.DateTimePicker dtpResultDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpSampleDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Drawing.Printing.PrintDocument winPrintBill;
        private System.Windows.Forms.PrintPreviewDialog printPreviewBill;
        private System.Drawing.Printing.PrintDocument winReport;
        private System.Windows.Forms.ToolTip ttpGroupAmount;

        private System.Windows.Forms.PrintPreviewDialog printPreviewReport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop1;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.TableLayoutPanel tabTop2;
        private System.Windows.Forms.TableLayoutPanel tabTop3;
        private System.Windows.Forms.TableLayoutPanel tabTop4;
        private System.Windows.Forms.TableLayoutPanel tabBottom1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.LinkLabel lnkNewCode;

        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tabCashCounter;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkAuto8;
        private System.Windows.Forms.DataGridView g8;
        private System.Windows.Forms.Button btnHelp8;
        private System.Windows.Forms.Button btnSearchEntryNo8;
        private System.Windows.Forms.Button btnRemove8;
        private System.Windows.Forms.Button btnAdd8;
        private System.Windows.Forms.Button btnEdit8;
        private System.Windows.Forms.TextBox txtEntryNo8;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtPayment8;
        private System.Windows.Forms.TextBox txtDiscount8;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblSlno;
        private System.Windows.Forms.Label lblPatientNo8;
        private System.Windows.Forms.TextBox txtPatientNo8;
        private System.Windows.Forms.Button btnSearchPtNo8;
        private System.Windows.Forms.Label lblPatient8;
        private System.Windows.Forms.DateTimePicker dtpDate8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblPayable8;

        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.Button btnSearchToday;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.DateTimePicker dtpToday;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.TextBox txtColumResolutionOffset;
        private System.Windows.Forms.TextBox txtColumResolutionOffset2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtProductNameOffset;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chkClearLabRequest;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TableLayoutPanel tabMain44;
        private System.Windows.Forms.DataGridView g44;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblHelp44;
        private System.Windows.Forms.Button btnSearch44;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.DateTimePicker dtpFrom44;
        private System.Windows.Forms.DateTimePicker dtpTo44;
        private System.Windows.Forms.Label lblPatientNo4;
        private System.Windows.Forms.TextBox txtPatientNo44;
        private System.Windows.Forms.CheckBox chkClearLabRequest5;
        private System.Windows.Forms.Label lblClose4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtOsBalance;
        private System.Windows.Forms.DateTimePicker dtpRegDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTestGroup;

        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DateTimePicker dtpAgeTo;
        private System.Windows.Forms.DateTimePicker dtpAgeFrom;
        private System.Windows.Forms.Label lblOb;
        private System.Windows.Forms.TableLayoutPanel tabMain9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.NumericUpDown nudAgeTo9;
        private System.Windows.Forms.NumericUpDown nudAgeFrom9;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.TextBox txtPatient9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtAddress9;
        private System.Windows.Forms.TextBox txtPhoneNo9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.CheckBox chkMale9;
        private System.Windows.Forms.CheckBox chkFemale9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnSearch9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton optStart9;
        private System.Windows.Forms.RadioButton optMiddle9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbPlace9;
        private System.Windows.Forms.DataGridView g9;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox chkGroupSeperate;

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtNvalueSize;

        #endregion
    }
}
