/*
 * Holds the per-instance state of a Windows Forms form: text fields for current and previous
 * entries, autocomplete string collections each paired with an ExtendedHashTable, and several
 * groups of integer constants. Each integer group numbers its members from 1 upward without gaps,
 * so values are unique only within a group. The constructor and the CreateParams override together
 * make the form and its child controls paint through off-screen buffers.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Management;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        #region Variables

        string checkLocation = "";
        string fmtStr = "";
        /// <summary>
        /// This group runs 1 to 5 and the next one 1 to 7, so the two overlap in value.
        /// </summary>
        int cd = 1;
        int it = 2;
        int rt = 3;
        int st = 4;
        int rm = 5;
        int srh2 = 1;
        int ach2 = 2;
        int ac2 = 3;
        int pa2 = 4;
        int am22 = 5;
        int pp2 = 6;
        int slh2 = 7;


        bool searchActive = true;
        bool askB4SavingIm = true;
        string receiptEntryNo = "";
        string voucherEntryNo = "";
        string rentIssueNo = "";

        AutoCompleteStringCollection acList = new AutoCompleteStringCollection();
        string prevEmpNo = "";
        string prevEmpNo2 = "";
        #endregion

        #region Constructor
        public RentIssueMaster()
        {
            InitializeComponent();
            // Double buffering draws the form off screen before showing it, which reduces flicker
            // on repaint.
            this.DoubleBuffered = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every extended style the base class already set and only
                // adds this one; plain assignment would drop them.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        string reportContentBold = "0";
        string showBorderInLogoPdf = "0";
        #endregion

        #region Prev Data

        string prevCode = "";
        string prevLetter4 = "";
        string prevLetter8 = "";
        #endregion

        #region Lookup Lists

        AutoCompleteStringCollection acAcNoList = new AutoCompleteStringCollection();
        ExtendedHashTable acAcNoList2 = new ExtendedHashTable();

        AutoCompleteStringCollection empNoList = new AutoCompleteStringCollection();
        ExtendedHashTable empNoList2 = new ExtendedHashTable();
        #endregion

        #region Tag Values

        /// <summary>
        /// The number suffix tells the groups apart: this one runs 1 to 11, suffix 2 runs 1 to 16,
        /// suffix 4 runs 1 to 11 and suffix 3 runs 1 to 7.
        /// </summary>
        int skh0 = 1;
        int cd0 = 2;
        int it0 = 3;
        int st0 = 4;
        int rt0 = 5;
        int rf0 = 6;
        int qy0 = 7;
        int en0 = 8;
        int ee0 = 9;
        int csh0 = 10;
        int eih0 = 11;

        int skh2 = 1;
        int cd2 = 2;
        int it2 = 3;
        int yn2 = 4;
        int dt2 = 5;
        int tm2 = 6;
        int du02 = 7;
        int du2 = 8;
        int qy2 = 9;
        int en2 = 10;
        int am2 = 11;
        int eih2 = 12;
        int rf2 = 13;
        int qyh2 = 14;
        int ee2 = 15;
        int rt2 = 16;

        int en4 = 1;
        int cd4 = 2;
        int id4 = 3;
        int rd4 = 4;
        int du4 = 5;
        int qy4 = 6;
        int am4 = 7;
        int it4 = 8;
        int rf4 = 9;
        int cu4 = 10;
        int mb4 = 11;

        int dt3 = 1;
        int lx3 = 2;
        int dr3 = 3;
        int qy3 = 4;
        int rt3 = 5;
        int am3 = 6;
        int srh3 = 7;
        #endregion

        string oldCustNo = "";
        /// <summary>
        /// These identifiers start as the text "0" rather than an empty string.
        /// </summary>
        string bankChargesPaidId = "0";
        string bankChargesCollectedId = "0";
        string discountRcvdId = "0";
        string interestPaidAccId = "0";
        string interestReceivedAccId = "0";
    }
}
