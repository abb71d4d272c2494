/*
 * Holds private state for a Windows Forms window, split across partial class files: boolean flags
 * and integer counters or ids, each starting false or zero.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class ItemGroupManagement : Form
    {
        private bool taxesFirm = false;
        private bool searchActive = false;
        private int clickedId = 0;
        private int clickedShId = 0;
        private int clickedChIgId = 0;
        private short sl = 0;

        private int sl3 = 0;
        private int g1DisplayRow = 0;
        /// <summary>
        /// Starts false, so any code that checks this flag sees false until something sets it.
        /// </summary>
        private bool formLoaded = false;

        private int sl4 = 0, sl5 = 0;
    }
}
