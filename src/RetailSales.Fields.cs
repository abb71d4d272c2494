/*
 * Holds the state that the sales screen's handlers share: SqlCommand objects reused by the item,
 * batch and entry-number lookups, setting texts such as the number formats and the state tax
 * share, and the g1 column positions that the handlers use in place of literal indexes. The
 * commands need their connection, command type and parameters set before first use; the
 * constructor only builds the designer's controls.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        // Lookup and save commands; Sales_Load gives each its connection, type and parameters.
        SqlCommand cmdW = new SqlCommand();
        /// <summary>
        /// Ad hoc command: clearControls, btnPatientSearch_Click, btnSearchPtNo8_Click and
        /// timer1_Tick each replace its CommandText and clear its parameters before running it, so
        /// any new user must do the same and must not expect earlier parameters to remain.
        /// </summary>
        SqlCommand cmdT = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdIc = new SqlCommand();
        SqlCommand cmdItem = new SqlCommand();
        SqlCommand cmdItemMrp = new SqlCommand();
        SqlCommand cmdBhId = new SqlCommand();
        SqlCommand cmdBhNos = new SqlCommand();
        SqlCommand cmdCc = new SqlCommand();
        SqlCommand cmdCgc = new SqlCommand();
        SqlCommand cmdMfg = new SqlCommand();

        /// <summary>
        /// Money format with two decimals; for example 12.5 is shown as "12.50".
        /// </summary>
        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// addLineToGrid and txtQy_Leave replace any format string exactly seven characters long,
        /// this default included, with plain "{0}". With that, 3 shows as "3" and 2.5 as "2.5"; a
        /// format of any other length is used as it stands.
        /// </summary>
        private string qtyFmtStr = "{0:0.0}";
        private string showCode = "N";
        // The document kind printed and saved: a spgTypes value (RetailSales2.PageTypes.cs).
        private int spgType = 1;
        private string stockAffected = "1";
        private string journalAffected = "1";
        private string refreshPatientListMints = "0";
        private string cashCounterInPharma = "0";
        private string xtraProdNoShort = "";
        private string dfExternalDrName = "";
        /// <summary>
        /// State share of the tax, as percent text; findSGSTandCGST falls back to 50 when it is
        /// unreadable.
        /// </summary>
        private string sGSTshare = "50";
        private string gstTinNo = "";
        private string cstNo = "";
        private string colTotalCap = "Total";
        private AutoCompleteStringCollection colorList = new AutoCompleteStringCollection();
        private string[] billingRates = new string[50];
        private string currUser = "";
        private string newArrival = "";
        private string partNoPadding = "0";
        private string prevRateType = "";
        private string loadUnloadChargedId = "0";
        private string salesEditAfterPrint = "N";
        private string sameDayEditAllowed = "N";
        private string entryNoSlPostion = "0";

        // g1 column positions (sl, column 0, is declared with the controls). The first twenty lie
        // under the entry boxes of tabMiddle, column for column; the rest are hidden values.
        int ic = 1, bg = 2, qy = 3, bh = 4, ey = 5, cr = 6, rt = 7, rmp = 8, bnh = 9, ut = 10;
        int it = 11, dr = 12, am = 13, cc = 14, dc = 15, tx = 16, cs = 17, fr = 18, cn = 19;
        int pih = 20, qy0 = 21, qyh = 22, txh = 23, bhm = 24, bih = 25, bgr = 26, btp = 27, cnh = 28;
        int csh = 29, cyh = 30, dch = 31, hs = 32, ich = 33, mf = 34, prh = 35, pu = 36, ruh = 37;
        int skh = 38, slh = 39, suh = 40, sz = 41, uth = 42, utt = 43, xnh = 44, Lch = 45, igh = 46;
        int ru = 47, rth = 48, bhp = 49, cch = 50, oih = 51, wmh = 52, wfh = 53, rmh = 54, rfh = 55;
        int cxh = 56, uph = 57;

        public RetailSales()
        {
            InitializeComponent();
        }
    }
}
