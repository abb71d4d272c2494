/*
 * Declares a private page-type enum nested in the RetailSales2 form, so only that class can use
 * it.
 */
using System.Net.Mail;
using System.Windows.Forms;
using System.Data.OleDb;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        private enum spgTypes
        {
            asEstm,
            asTaxBill,
            asQtn,
            asOdr,
            asDvry,
            /// <summary>
            /// Set explicitly to 9, so values 5 through 8 have no named member.
            /// </summary>
            asEstm2Bill = 9,
        }
    }
}
