/*
 * Holds the state that the form's partial files share: grid column positions, option flags, the
 * item-group link array and the reused SQL commands. Handlers in other files read these fields
 * directly.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class PurchasesOrder
    {
        // item grid columns: sl to ut stand under tabMiddle's boxes (grid column + 1); the rest are hidden
        int sl = 0, cy = 1, ic = 2, mf = 3, qy0 = 4, qy = 5, bh = 6, ey = 7, rt = 8, cc = 9, tx = 10, am = 11, mp = 12, it = 13, ut = 14;
        int skh = 15, ich = 16, cch = 17, mfp = 18, igh = 19, pih = 20, ruh = 21, txh = 22, mfh = 23, bih = 24, ro = 25, bhp = 26;

        // rate comparison grid (g3) columns, as its query selects them
        int sl3 = 0, im3 = 1, cu3 = 2, dt3 = 3, rt3 = 4, dc3 = 5, tx3 = 6, nt3 = 7, Lc3 = 8;

        int g1R = 0;
        int pOrderEntries = 0;
        /// <summary>
        /// Two-decimal pattern, so formatting 3.5 gives "3.50".
        /// </summary>
        string fmtStr = "{0:0.00}";
        string oldOrderNo = "", oldGrnNo = "", oldApprovalNo = "", oldLetter4 = "";
        /// <summary>
        /// formLoaded must be true for cmbCategory_SelectedIndexChanged to query, and it is briefly
        /// cleared while a placeholder is selected.
        /// </summary>
        bool formLoaded = false, changes = false, searchActive = false, listViewActive = false;
        bool taxesFirm = false, medicalStore = false, showPartNo = false, collectTax = false, showTaxSeperately = false;
        bool askB4SavingIm = false, searchProductListOnCc = false, showCustomerListOnLetter = false;
        bool showCCcodeInInventoryPages = false, showApproval = false, showMrpInPurchaseOrder = false;
        /// <summary>
        /// Sized one above the grid's row count but filled only for data rows, so the disposal loop
        /// skips the null tail.
        /// </summary>
        LinkLabel[] lnk;
        ToolStripProgressBar mainPgbar = new ToolStripProgressBar();

        // database commands used by this form
        SqlCommand cmdW = new SqlCommand();
        /// <summary>
        /// cmdR runs reads, cmdW runs the writes that join a transaction, and cmdT runs the
        /// registry batch and settings query.
        /// </summary>
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();
        SqlCommand cmdIc = new SqlCommand();
        SqlCommand cmdCc = new SqlCommand();
        SqlCommand cmdBhId = new SqlCommand();
        SqlCommand cmdBhNos = new SqlCommand();
        SqlCommand cmdMfg = new SqlCommand();
        SqlCommand cmdCgc = new SqlCommand();
        SqlCommand cmdItem = new SqlCommand();

        public PurchasesOrder()
        {
            InitializeComponent();
        }
    }
}
