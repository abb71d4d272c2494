/*
 * A partial Form subclass that holds its window's state: data grids, tab pages, table layout
 * panels, date pickers, combo boxes, check boxes and buttons, plus three SQL Server command
 * objects, three int fields and a set of boolean flags. The using block imports System.Drawing
 * under the alias SD and DataGridView under the alias DGV, alongside ADODB, iTextSharp PDF types,
 * printing and SqlClient. The Dispose override releases the component container when the form is
 * disposed explicitly, then hands off to Form's own cleanup.
 */
#region Using Directives

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;

using ADODB;
using iTextSharp.text.pdf;
using iTextSharp.text;

using SD = System.Drawing;
using DGV = System.Windows.Forms.DataGridView;
using System.Data.SqlClient;

#endregion

namespace Welsaren
{
public partial class SalesReport : Form
{
      	#region Local Variable

        /// <summary>
        /// Container that Dispose releases when the form is disposed explicitly. Dispose checks it
        /// for null first, so a form whose container was never created still disposes without a
        /// NullReferenceException.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearch;

        private System.Windows.Forms.Button btnExcelMain;
        private System.Windows.Forms.ComboBox cmbCareOf;
        private System.Windows.Forms.CheckBox chkIp;
        private System.Windows.Forms.CheckBox chkOp;
        private System.Windows.Forms.CheckBox chkExternal;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbEmployee;
       
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Label label1;
         private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Button btnExcelSub;
        private System.Windows.Forms.Button btnPdfMain;
        private System.Windows.Forms.Button btnSearchReturn;
        private System.Windows.Forms.Label lblSaleTo;
        private System.Windows.Forms.Label lblCareOf;
        private System.Windows.Forms.CheckBox chkCancelledOnly;

        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbDoctor2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtpDateTo2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpDateFrom2;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnSearchCareOf;
        private System.Windows.Forms.Button btnPdfCareOf;

        /// <summary>
        /// Instance int fields start at 0 until assigned, and so do srh5 and sl6 further down.
        /// </summary>
        private int srh;
        private System.Windows.Forms.Button btnOrderStatus;
        
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.DateTimePicker dtpToDate2;
        private System.Windows.Forms.DateTimePicker dtpFromDate2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSearchDate;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Button btnChangeBillNo;

        private System.Windows.Forms.DataGridView g13;
        private System.Windows.Forms.Label lblSaleTo2;
        private System.Windows.Forms.ComboBox cmbSaleTo;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tabEstimateOnly;
        private System.Windows.Forms.CheckBox chkEstimateAlso;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpToDate5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.Button btnExel5;
        private System.Windows.Forms.Button btnPdf5;
        private System.Windows.Forms.DateTimePicker dtpFromDate5;
        private int srh5;
        private System.Windows.Forms.TextBox txtHeading5;
        private System.Windows.Forms.DataGridView g12;
        /// <summary>
        /// ToolStripProgressBar is a ToolStripItem, not a Control, so it shows only after it is
        /// added to the Items of a ToolStrip or StatusStrip.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
/// <summary>
/// SqlCommand objects from System.Data.SqlClient. Each carries its own CommandText, Parameters and
/// Connection, so these fields and cmdT below can hold three different queries at the same time.
/// </summary>
private System.Data.SqlClient.SqlCommand cmdR;
private System.Data.SqlClient.SqlCommand cmdW;
private TabPage tabPage4;
private TableLayoutPanel tableLayoutPanel2;
private DataGridView dataGridView1;
private TableLayoutPanel tableLayoutPanel4;
private Button button2;
private Label label5;
private Label label6;
private Button button3;
private Label label12;
private DateTimePicker dateTimePicker1;
private DateTimePicker dateTimePicker2;
private Button button4;
private Label label13;
private ComboBox comboBox1;
private SqlCommand cmdT;

        private Label label17;
        private CheckBox chkSortEntryNo;
        private CheckBox chkSortEntryNo2;
        private TabPage tabPage6;
        private TableLayoutPanel tabMain6;
        private DataGridView g6;
        private DataGridView g62;
        private DataGridView g63;
        private CheckBox chkRefNo2BillPage;
        private CheckBox chkAdjustStock2;
        private CheckBox chkShowInRed;
        private TextBox txtHeading;
        private Label label18;
        private Button btnJson;
       private CheckBox chkRetail;
        private CheckBox chkWholeSale;
        private CheckBox chkShowCustNo;
        private Button btnRecovery;
        private int sl6;
        /// <summary>
        /// Boolean fields default to false. Each flag from hospital down to showPatientDetails
        /// stays false until it is explicitly set to true.
        /// </summary>
        private bool hospital;
         private bool medicalStore;
        private bool fromCustNo;
        private bool formLoaded;
        private bool restaurant;
        private bool searchActive;
        private bool showCustomerListOnLetter;
        private bool school;
       private bool showPatientDetails;
        #endregion

        //
        // Dispose
        //

        protected override void Dispose(bool disposing)
        {
            // disposing is true for a direct Dispose() call and false when the call comes from the
            // finalizer. Managed objects such as the container may only be touched in the first
            // case, because during finalization they may already have been collected.
            if(disposing &&components!=null)
            {
                components.Dispose();
            }
            // Runs in both cases so that Form can release its window handle and child controls.
            // Skipping it would leave that handle open until the process ends.
            base.Dispose(disposing);
        }
}
}
