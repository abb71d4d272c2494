/*
 * Declares a Windows Forms window with many check boxes, several tab pages holding grids and
 * buttons, four groups of integer constants, a few working values and three SqlCommand references.
 * The only method here is the Dispose override. It releases the component container when one
 * exists, then hands off to the base Form.
 */
using System.Net.Mail;
using System.Net.Mime;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class CleanUpData : Form
    {
        /// <summary>
        /// First group of constants runs from 0 to 12 in steps of one. The values must stay
        /// distinct within the group, since two names sharing a value could not be told apart
        /// wherever the group is used.
        /// </summary>
        private const int sl = 0;
        private const int mm  = 1;
        private const int sm = 2;
        private const int dy = 3;
        private const int yn = 4;
        private const int fn = 5;
        private const int pn = 6;
        private const int tbh = 7;
        private const int mbh = 8;
        private const int tph = 9;
        private const int pih = 10;
        private const int rmh = 11;
        private const int ynh = 12;

        /// <summary>
        /// Second group starts again at 0 and runs to 6, so its values overlap the first group's. A
        /// constant from one group is not interchangeable with the same number from another group.
        /// </summary>
        private const int sl3 = 0;
        private const int en3 = 1;
        private const int pr3 = 2;
        private const int yn3 = 3;
        private const int ev3 = 4;
        private const int ynh3 = 5;
        private const int tph3 = 6;

        /// <summary>
        /// Third group holds five values, 0 to 4, starting again at zero.
        /// </summary>
        private const int sl4 = 0;
        private const int pi4 = 1;
        private const int pm4 = 2;
        private const int yn4 = 3;
        private const int rm4 = 4;

        /// <summary>
        /// Fourth group holds four values, 0 to 3. Like the others it starts at zero, so its
        /// highest value is one less than the group's count.
        /// </summary>
        private const int sl7 = 0;
        private const int dn7 = 1;
        private const int tn7 = 2;
        private const int yn7 = 3;

        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private GroupBox gpb1;
        private CheckBox chkInventoryMaster;
        private CheckBox chkInventoryData;
        private CheckBox chkHrMaster;
        private CheckBox chkRemoveHospitalData;
        private CheckBox chkRemoveLabMasterData;
        private CheckBox chkLabPatientData;
        private CheckBox chkRemoeServiceMasterData;
        private CheckBox chkRemoeServicePatientData;
        private CheckBox chkSurgeryMasterData;
        private CheckBox chkdeleteWorkOrderData;
        private CheckBox chkHrData;
        private CheckBox chkRemoveComplaintEtc;
        private CheckBox chkEmployeeData;
        private CheckBox chkRemoveAccommodationData;
        private CheckBox chkInsuranceMasterData;
        private CheckBox chkInsurancePatientData;
        private CheckBox chkRemoveAcCustomers;
        private CheckBox chkResetCompay;
        private CheckBox chkResetRefNos;
        private Button btnClose;
        private Button btnReadAccess;
        private CheckBox chkRefillInventoryData;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox chkRadiology;
        private CheckBox chkDoctor;
        private CheckBox chkBooking;
        private CheckBox chkLaboratory;
        private CheckBox chkRegn;
        private CheckBox chkInventory;
        private CheckBox chkHospitalFull;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView g2;
        private Button btnBuildMenubar;
        private TabPage tabPage3;
        private DataGridView g3;
        private Button btnClear;
        private CheckBox chkPharmacy;
        private Button btnClose2;
        private Label lblHelp;
        private ToolTip toolTip1;
        private GroupBox groupBox6;
        private Button btnReadSqlServer;
        private TabPage tabPage4;
        private DataGridView g4;
        private Button btnClear2;
        private Button btnPermission;
        private TabPage tabPage5;
        private Label lblHelp5;
        private GroupBox groupBox7;
        private Button btnHelp;
        private Button btnDelete;
        private Button button1;
        private Button button2;
        private Button btnEdit;
        private Button btnAdd;
        private GroupBox groupBox8;
        private TextBox txtLocation;
        private TextBox txtAddress;
        private Label lblFaddress;
        private Label lblLocation;
        private DataGridView g5;
        private Label label1;
        private CheckBox chkCylinderMaster;
        private CheckBox chkCylinderData;
        private CheckBox chkMenubar;
        private TabPage tabPage6;
        private DataGridView g6;
        private Button btnSubMenuOk;
        private TextBox txtSubMenu;
        private Button button3;
        private TabPage tabPage7;
        private Button button4;
        private Button btnMastersOk;
        private DataGridView g7;
        private TabPage tabPage8;
        private Button btnMastersFrnOk;
        private DataGridView g8;
        private TabPage tabPage9;
        private Button btnMasters2LOK;
        private DataGridView g9;
        private Button btnTickAll;
        private CheckBox chkCylinder;

        /// <summary>
        /// Holds a single grid row reference. It is null until assigned, so any code reading it
        /// before a row is stored must check for null.
        /// </summary>
        private DataGridViewRow gdr;
        /// <summary>
        /// Defaults to 0 until assigned. Zero is therefore also the value seen before anything is
        /// stored.
        /// </summary>
        int clickedId;
        /// <summary>
        /// Defaults to false, so that behaviour stays off until code sets it.
        /// </summary>
        bool askB4SavingIm;
        private Button btnOk2;
        private Button btnOk3;
        private Button btnOk4;
        private TableLayoutPanel tabMain4;
        private TabPage tabPage10;
        private Button btnMasters3LOK;
        private DataGridView g10;
        private TabPage tabPage11;
        private Button btnOK11;
        private DataGridView g11;
        private CheckBox chkProduct;
        private TableLayoutPanel tabMain2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblHelp2;
        private TableLayoutPanel tabMain3;
        private TableLayoutPanel tabMain5;
        private TableLayoutPanel tabMain6;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button9;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button11;
        private TableLayoutPanel tableLayoutPanel6;
        private Button button13;
        private TableLayoutPanel tableLayoutPanel7;
        private Button button15;
        private Label label2;
        private Button btnRefList3;
        private Button button5;
        private CheckBox chkFreeLocation;
        private Button btnRemoveMenuParent;
        private Button button6;
        private CheckBox chkPlaceCity; 
        /// <summary>
        /// The three command fields start as null. Each must be created and given a connection
        /// before it can be executed.
        /// </summary>
        private SqlCommand cmdT;
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        /// <summary>
        /// Starts as null like the other reference fields, so it must be assigned before use.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Follows the standard disposal pattern. Controls added to the form are released by the
        /// base call, and the component container is released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true only on an explicit Dispose call; managed objects such as
            // the container are touched only then. The null check covers a form whose container
            // was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, whether or not the container existed, so the base Form still
            // releases its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
