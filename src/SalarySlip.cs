/*
 * Declares part of a Windows Forms form class that cuts repaint flicker in two ways: an extended
 * window style and control double buffering. It also holds a two-decimal format string, several
 * string fields, a DataSet, an ExtendedHashTable and four groups of integer index fields, all set
 * at field initialisation.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary.SpreadSheet;


namespace Welsaren
{
	public partial class SalarySlip : System.Windows.Forms.Form
	{
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters and OR-ing in the flag keeps every style the
                // base already set.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Variables

        /// <summary>
        /// With String.Format, 3.456 gives "3.46" and 5 gives "5.00".
        /// </summary>
        String fmtStr = "{0:0.00}";
        
        String absentCutShId = "0";
        String monthId = "";
        #region dailyPresentValueArray
        /// <summary>
        /// Each region numbers its fields from 1 in declaration order, so the same value appears in
        /// several regions.
        /// </summary>
        int smh = 1;
        int yn = 2;
        int eih = 3;
        int rwf = 4;
        int en = 5;
        int ee = 6;
        int wf = 7;
        int gs = 8;
        int td = 9;
        int ns = 10;
        int dy = 11;
        int ot = 12;
        int lv = 13;
        int ab = 14;
        int tph = 15;
        #endregion
        #region dailyPresentArray
        /// <summary>
        /// This group runs 1 to 8.
        /// </summary>
        int sh1 = 1;
        int am1 = 2;
        int sh2 = 3;
        int am2 = 4;
        int ed1 = 5;
        int ed2 = 6;
        int id1 = 7;
        int id2 = 8;
        #endregion
        #region salaryValueArray
        /// <summary>
        /// This group runs 1 to 21, the longest of the four.
        /// </summary>
        int srh3 = 1;
        int en3 = 2;
        int cd3 = 3;
        int pu3 = 4;
        int pi3 = 5;
        int eih3 = 6;
        int em3 = 7;
        int ee3 = 8;
        int rk3 = 9;
        int st3 = 10;
        int gs3 = 11;
        int td3 = 12;
        int ns3 = 13;
        int cb3 = 14;
        int md3 = 15;
        int yd3 = 16;
        int sf3 = 17;
        int ft3 = 18;
        int dw3 = 19;
        int ff3 = 20;
        int wc3 = 21;
        #endregion
        #region attendanceStatusArray
        /// <summary>
        /// This group runs 1 to 14.
        /// </summary>
        int smh6 = 1;
        int yn6 = 2;
        int eih6 = 3;
        int en6 = 4;
        int ee6 = 5;
        int we6 = 6;
        int gs6 = 7;
        int td6 = 8;
        int ns6 = 9;
        int dy6 = 10;
        int ot6 = 11;
        int Lv = 12;
        int ab6 = 13;
        int tph6 = 14;
        #endregion

        /// <summary>
        /// Created at construction, so the field is never null before first use.
        /// </summary>
        DataSet dsh = new DataSet();
        String labSalaryDwm = "M";
        ExtendedHashTable absentRule = new ExtendedHashTable();
        String cutOffDate = "";
        String showAbsetCutSeperately = "";

        #endregion
		public SalarySlip()
		{
            // Designer controls are built first, and double buffering is switched on after them.
            InitializeComponent();
            
            //Set the Form to double buffering
            this.DoubleBuffered = true;
        }
	}
}
