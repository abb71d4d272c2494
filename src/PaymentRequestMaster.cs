using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Welsaren
{
    public partial class PaymentRequestMaster : Form
    {
        int srh = 1, ach = 2, cu = 3, pd = 4, du = 5, am = 6, yn = 7, slh = 8, bkh = 9, st = 10;
        /// <summary>
        /// Formats amounts with two decimals, so 3.5 gives "3.50".
        /// </summary>
        string fmtStr = "{0:0.00}";

        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();

        // auto complete with costcentres and captions
        AutoCompleteStringCollection ccCaptionsList = new AutoCompleteStringCollection();
        public PaymentRequestMaster()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// With this style the whole window and its child controls are painted together off-screen.
        /// DoubleBuffered on its own buffers only the form's own surface.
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
    }
}
