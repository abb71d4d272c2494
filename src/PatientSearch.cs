/*
 * Declares the fields of a Windows Forms window and releases its components when the window is
 * disposed. The fields hold text boxes, combo boxes, check boxes, radio buttons, date pickers and
 * numeric spinners spread over four tab pages, three DataGridViews, several buttons, and nested
 * TableLayoutPanels that arrange the controls. Alongside these sit two BackgroundWorker and Timer
 * pairs, a tool strip progress bar, three SqlCommand fields, and a few bool and int fields.
 * Dispose first releases the components container and then lets the Form base class tear down the
 * window and its child controls.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class PatientSearch : System.Windows.Forms.Form
    {
	    #region Fields 

	    /// <summary>
	    /// Holds the non-control components, such as the timers, tooltip and background workers,
	    /// that are registered with this container. Components that are never added here are not
	    /// released by Dispose below.
	    /// </summary>
	    private System.ComponentModel.IContainer components;
	    private System.Windows.Forms.TextBox txtPatient;
	    private System.Windows.Forms.Label lblPatient;
	    private System.Windows.Forms.ComboBox cmbPlace;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.DataGridView g1;
	    private System.Windows.Forms.TextBox txtPatientNo;
	    private System.Windows.Forms.Label lblPatientNo;
	    private System.Windows.Forms.RadioButton optName;
	    private System.Windows.Forms.RadioButton optPatientNo;
	    private System.Windows.Forms.DateTimePicker dtpFromDate;
	    private System.Windows.Forms.DateTimePicker dtpToDate;
	    private System.Windows.Forms.ComboBox cmbCategory;
	    private System.Windows.Forms.Label label16;
	    private System.Windows.Forms.CheckBox chkAge;
	    private System.Windows.Forms.NumericUpDown nudAgeTo;
	    private System.Windows.Forms.NumericUpDown nudAgeFrom;
	    private System.Windows.Forms.TextBox txtIpNo;
	    private System.Windows.Forms.Label label21;
	    private System.Windows.Forms.CheckBox chkFemale;
	    private System.Windows.Forms.CheckBox chkMale;
	    private System.Windows.Forms.ComboBox cmbModifiedBy;
	    private System.Windows.Forms.Label label7;
	    private System.Windows.Forms.TextBox txtPhoneNo;
	    private System.Windows.Forms.Label label6;
	    private System.Windows.Forms.ComboBox cmbDoctor;
	    private System.Windows.Forms.Label label5;
	    private System.Windows.Forms.ComboBox cmbCity;
	    private System.Windows.Forms.Label City;
	    private System.Windows.Forms.CheckBox chkOp;
	    private System.Windows.Forms.CheckBox chkIp;
	    /// <summary>
	    /// A ToolTip is a component rather than a child control, so disposing the form's controls
	    /// does not reach it. It is released only through the components container, if it was added
	    /// there.
	    /// </summary>
	    private System.Windows.Forms.ToolTip toolTip1;
	    private System.Windows.Forms.TextBox txtHeading;
	    private System.Windows.Forms.Label lblHeading;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
	    private System.Windows.Forms.TableLayoutPanel tabMain;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.TextBox txtAddress;
	    private System.Windows.Forms.CheckBox chkDate;
	    private System.Windows.Forms.Button button1;
	    private System.Windows.Forms.TabControl tabControl1;
	    private System.Windows.Forms.TabPage tabPage1;
	    private System.Windows.Forms.TabPage tabPage2;
	    private System.Windows.Forms.TableLayoutPanel tabMain2;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
	    private System.Windows.Forms.Label label12;
	    private System.Windows.Forms.TextBox txtPatientNoFrom;
	    private System.Windows.Forms.Label label15;
	    private System.Windows.Forms.TextBox txtPatient2;
	    private System.Windows.Forms.Button btnSearch2;
	    private System.Windows.Forms.GroupBox groupBox12;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
	    private System.Windows.Forms.CheckBox chkDate2;
	    private System.Windows.Forms.Label label32;
	    private System.Windows.Forms.DateTimePicker dtpToDate2;
	    private System.Windows.Forms.DateTimePicker dtpFromDate2;
	    private System.Windows.Forms.Label label33;
	    private System.Windows.Forms.CheckBox checkBox8;
	    private System.Windows.Forms.GroupBox groupBox13;
	    private System.Windows.Forms.RadioButton radioButton1;
	    private System.Windows.Forms.RadioButton radioButton2;
	    private System.Windows.Forms.DataGridView g2;
	    private System.Windows.Forms.TextBox txtPatientNoTo;
	    private System.Windows.Forms.Label label9;
	    private System.Windows.Forms.Label label17;
	    private System.Windows.Forms.LinkLabel linkLabel1;
	    private System.Windows.Forms.Button button8;
	    private System.Windows.Forms.Button btnOK;
	    private System.Windows.Forms.CheckBox chkOrderByNo2;
	    private System.Windows.Forms.CheckBox chkExternal;
	    private System.Windows.Forms.TableLayoutPanel tabBottom;
	    private System.Windows.Forms.Button btnHelp;
	    private System.Windows.Forms.Button btnExporttoExcel;
	    private System.Windows.Forms.Button btnPrintPdf;
	    private System.Windows.Forms.Label label8;
	    private System.Windows.Forms.Button btnClose;
	    private System.Windows.Forms.Button btnSearch;
	    private System.Windows.Forms.TabPage tabPage3;
	    private System.Windows.Forms.Label label13;
	    private System.Windows.Forms.RadioButton optRegnDate;
	    /// <summary>
	    /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so controls must not
	    /// be touched there. When RunWorkerAsync is called from the UI thread, ProgressChanged and
	    /// RunWorkerCompleted are raised back on that thread, where the grids and progress bar can
	    /// be updated.
	    /// </summary>
	    private System.ComponentModel.BackgroundWorker bgWorker;
	    /// <summary>
	    /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
	    /// its handler may read and change controls directly. It keeps firing until it is stopped
	    /// or disposed.
	    /// </summary>
	    private System.Windows.Forms.Timer timer1;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	    private System.Windows.Forms.RadioButton optOp3;
	    private System.Windows.Forms.RadioButton optExternal3;
	    private System.Windows.Forms.RadioButton optIp3;
	    private System.Windows.Forms.Button btnOk3;
	    private System.Windows.Forms.TableLayoutPanel tabMain3;
	    private System.Windows.Forms.Panel panel2;
	    private System.Windows.Forms.DateTimePicker dateTimePicker1;
	    private System.Windows.Forms.DateTimePicker dateTimePicker2;
	    private System.Windows.Forms.DateTimePicker dateTimePicker3;
	    private System.Windows.Forms.CheckBox chkCategory3;
	    private System.Windows.Forms.CheckBox chkCaseSearch3;
	    private System.Windows.Forms.RadioButton radioButton3;
	    private System.Windows.Forms.RadioButton radioButton4;
	    private System.Windows.Forms.RadioButton radioButton5;
	    private System.Windows.Forms.Button button2;
	    private System.Windows.Forms.CheckBox chkShiowIP3;
	    private System.Windows.Forms.Button button3;
	    private System.Windows.Forms.CheckBox chkCaseRegn3;
	    private System.Windows.Forms.Panel panel1;
	    private System.Windows.Forms.DateTimePicker dtpAgeTo;
	    private System.Windows.Forms.DateTimePicker dtpDays;
	    private System.Windows.Forms.DateTimePicker dtpAgeFrom;
	    private System.Windows.Forms.ComboBox cmbNationality;
	    private System.Windows.Forms.ComboBox cmbState;
	    private System.Windows.Forms.Label lblState;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.TabPage tabPage4;
	    private System.Windows.Forms.TableLayoutPanel tabMain4;
	    private System.Windows.Forms.DataGridView g4;
	    private System.Windows.Forms.TableLayoutPanel tabRemove4;
	    private System.Windows.Forms.CheckBox chkOrderByNo4;
	    private System.Windows.Forms.Button btnSearch4;
	    private System.Windows.Forms.Button button5;
	    private System.Windows.Forms.Button btnRemove4;
	    private System.Windows.Forms.TextBox txtMonths4;
	    private System.Windows.Forms.Label label4;
	    private System.Windows.Forms.Label label14;
	    private System.Windows.Forms.CheckBox chkFullInactive4;
	    private System.Windows.Forms.Button btnPrint4;
	    /// <summary>
	    /// Like every bool field, this starts as false until some code assigns it.
	    /// </summary>
	    private bool formLoaded;
	    /// <summary>
	    /// A ToolStripProgressBar is a tool strip item, not a Control, so it does not appear in the
	    /// form's Controls collection.
	    /// </summary>
	    private System.Windows.Forms.ToolStripProgressBar mainPgbar;
	    private bool external;
	    private int sL;
	    private int pih4;
	    /// <summary>
	    /// This worker runs independently of bgWorker, so both can be busy at the same time.
	    /// Starting either one again while it is still busy makes RunWorkerAsync throw
	    /// InvalidOperationException.
	    /// </summary>
	    private System.ComponentModel.BackgroundWorker bgWorker4;
	    private System.Windows.Forms.Timer timer4;
	    private System.Windows.Forms.Label label10;
	    private System.Windows.Forms.TextBox txtRecords3;
	    /// <summary>
	    /// These three command fields are not assigned here, so they stay null until set. A
	    /// SqlCommand needs its Connection set and open before it can be executed.
	    /// </summary>
	    private System.Data.SqlClient.SqlCommand cmdR;
	    private System.Data.SqlClient.SqlCommand cmdW;
	    private System.Data.SqlClient.SqlCommand cmdT;

	    #endregion Fields 
	    #region Methods 

	    /// <summary>
	    /// Implements the standard dispose pattern. disposing is true when the call comes from
	    /// Dispose() and false when it comes from the finalizer, where other managed objects may
	    /// already be finalized and must not be touched.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	      // components stays null if nothing was ever added to it, so the null check prevents a
	      // NullReferenceException. The check also skips this step on the finalizer path, where
	      // disposing is false.
	      if (disposing && (components != null))
	      {
	        // Disposes every component in the container, for example stopping and releasing timers
	        // that would otherwise keep raising Tick.
	        components.Dispose();
	      }
	      // Always runs, even when disposing is false, so that the Form base class can destroy the
	      // window handle and, when disposing, dispose each child control in its Controls
	      // collection.
	      base.Dispose(disposing);
	    }

	    #endregion Methods 
    }
}
