/*
 * Part of the VatSalesReport form that holds its shared state: adapter and DataSet pairs, format
 * strings, and fixed column positions, starting at 1, for the CSV and export layouts. It also sets
 * up flicker-reduced drawing through double buffering and a composited window style.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.exceptions;
using CDO;
using ADODB;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary.BinaryFileFormat;
using Microsoft.Win32;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {

		/// <summary>
		/// The adapter and ds3 are created once per form instance.
		/// </summary>
		private SqlDataAdapter adp3 = new SqlDataAdapter();
		private DataSet ds3 = new DataSet();
		private string fmtStr = "";
		private string fmtStr2 = "";
		private int dt2 = 1;
		private int en2 = 2;
		private string customerTINcaption = "";

		private int g7RowCount = 2;

		private string searchParams = "";

		//IRM
		private SqlDataAdapter adp4 = new SqlDataAdapter();
		private DataSet ds4 = new DataSet();

		//CSV
		private int en3 = 1, dt3 = 2, cu3 = 3, tn3 = 4, nv3 = 5, tx3 = 6, qy3 = 7, tv3 = 8, cg3 = 9, sg3 = 10, gt3 = 11, ts3 = 12, cd3 = 13, ex3 = 14, rd3 = 15, cs3 = 16;

		//IRMExport
		private int hs4 = 1, pr4 = 2, qy4 = 3, ut4 = 4, tx4 = 5, nv4 = 6, tv4 = 7, ig4 = 8, cg4 = 9, sg4 = 10, tg4 = 11, br4 = 12;

		//Variants
		private string vegChar = "NA";
		
		public VatSalesReport()
		{
			InitializeComponent();
            //
            // To enable flicker-free and more stable drawing on most machines.
            //
            this.DoubleBuffered = true;
		}

		/// <summary>
		/// WinForms reads this property when it creates the window handle, so the style applies
		/// from creation.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// Starting from the base parameters keeps the form's default styles, and the OR
				// only adds one extended-style bit.
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

  }
}
