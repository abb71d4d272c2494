using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    /// <summary>
    /// Stock transfer data-entry form.
    /// </summary>
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// rows and columns
        /// </summary>
		string ctId = "1";

		/// <summary>
		/// Positions run 1 to 28 without gaps; each must stay unique.
		/// </summary>
		int cy = 1;
		int ic = 2;
		int qy = 3;
		int bh = 4;

		int ey = 5;
		int rt = 6;
		int tx = 7;
		int cc = 8;
		int it = 9;
		int am = 10;
		int dg = 11;
		int ut = 12;
		int skh = 13;
		int ruh = 14;
		int ich = 15;
		int igh = 16;
		int bih = 17;
		int bhp = 18;
		int pih = 19;
		int upn = 20;
		int mrp = 21;
		int rth = 22;
		int duh = 23;
		int bhm = 24;
		int roh = 25;
		int txh = 26;
		int cch = 27;
		int xth = 28;

        // item being edited
		string oldItemCode = "";

		/// <summary>
		/// String.Format(fmtStr, 3.456) gives "3.46", and 5 gives "5.00".
		/// </summary>
		string fmtStr = "{0:0.00}";

		string oldEntryNo = "";

		// login name
		string employee = "";

		// database commands used by this form
		SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdIc = new SqlCommand();
        SqlCommand cmdCc = new SqlCommand();
        SqlCommand cmdBn = new SqlCommand();
        SqlCommand cmdTx = new SqlCommand();
        SqlCommand cmdBhNos = new SqlCommand();
        SqlCommand cmdBhId = new SqlCommand();
        SqlCommand cmdCgc = new SqlCommand();
        SqlCommand cmdItem = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();


		/// <summary>
        /// constructor
        /// </summary>
        public StockTransfer() 
        {
            InitializeComponent();

			// This buffers only the form's own painting; the composited style below covers its
			// child controls.
			this.DoubleBuffered = true;
        }

		/// <summary>
		/// paints the form and its child controls composited
		/// (WS_EX_COMPOSITED) to reduce flicker.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams p = base.CreateParams;
				// OR-ing keeps the styles the base class already set; assigning would drop them.
				p.ExStyle |= 0x2000000;
				return p;
			}
		}
    }
}
