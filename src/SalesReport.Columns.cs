/*
 * Part of the SalesReport form: declares consecutive integer index groups, format strings and
 * tracking strings, and makes the form paint without flicker.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using ExcelLibrary;
using ExcelLibrary.SpreadSheet;


namespace Welsaren
{
    public partial class SalesReport : Form
    {
        /// <summary>
        /// Rounds to two decimals, e.g. 3.456 becomes "3.46".
        /// </summary>
        string fmtStr = "{0:0.00}";
        string fmtStr2 = "";
        /// <summary>
        /// Each index group counts up from 1, so inserting a position means renumbering the rest.
        /// </summary>
        int sl = 1, en = 2, dt = 3, cu = 4, ei = 5, am = 6, dc = 7, ex = 8, rd = 9, na = 10, emp = 11;
        int co = 12, tb = 13, lch = 14, cd = 15, ws = 16, sa = 17, ja = 18, akh = 19, txv = 20, txa = 21, ad = 22;
        string oldPatientNo = "";
        string oldCustNo = "";
        string oldLetter = "";

        int sl5 = 1, dt5 = 2, en5 = 3, en52 = 4, cu5 = 5, am5 = 6, dp5 = 7, dp52 = 8, ws5 = 9, ws52 = 10, sa52 = 11, ssrh = 12, jsrh = 13, ja52 = 14, ak52 = 15;

        int ic6 = 1, it6 = 2, sk6 = 3, qy6 = 4, dq6 = 5, ba6 = 6, to6 = 7, td6 = 8, tb6 = 9, ut6 = 10, rt6 = 11, tx6 = 12, am6 = 13, pih6 = 14;

        public SalesReport()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }


        protected override CreateParams CreateParams  // ***PREVENTS form flicker. 
          {
            get {
                    CreateParams cp = base.CreateParams;
                    // WS_EX_COMPOSITED paints the form and its child controls off-screen in one
                    // pass.
                    cp.ExStyle |= 0x02000000;//WS_EX_COMPOSITED
                    return cp;
            }
        }

        
    }
}
