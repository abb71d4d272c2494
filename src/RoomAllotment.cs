/*
 * Holds the fields of the RoomAllotment Windows Form and its disposal logic. The fields are the
 * controls on two tab pages, two SqlCommand objects and a handful of plain state values. Every
 * control field is a reference that stays null until something assigns it, so code that reads a
 * control before assignment would throw. Each state field has an initial value, shown below, that
 * its readers can expect on a fresh form. Dispose frees the component container only on an
 * explicit dispose call, then always hands off to Form.Dispose.
 */
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;

using System.Data.SqlClient;


namespace Welsaren
{
    public partial class RoomAllotment : Form
    {
        /// <summary>
        /// The container for non-visual components such as the tooltips and the timer. It starts as
        /// null, and Dispose checks for null before using it, so a form that never created a
        /// container still disposes without error.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Two separate ToolTip components are declared, so two tooltip objects with their own
        /// settings can be in use on the form at once.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip ttpGroupAmount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// The admission time is kept in a NumericUpDown, apart from the admission date picker
        /// below, so date and time are read from two controls and must be combined wherever one
        /// moment is needed.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudAdmissionTime;
        private System.Windows.Forms.TextBox txtIpNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpAdmissionDate;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.Label lblPatientNo0;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Doctor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRegDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblRelation;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblGuardian;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Label lblPatient0;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnVisualSearch;
        private System.Windows.Forms.Label lblRoomCapacity;
        private System.Windows.Forms.Label lblReceiptNo;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnRent;
        private System.Windows.Forms.ComboBox cmbBlock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRoomCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbRoomNo;
        private System.Windows.Forms.ComboBox cmbBedNo;
        private System.Windows.Forms.Label lblBedNo;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnCheckStatus;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Booking, from, to, last-vacated and next-allotted dates each have their own
        /// DateTimePicker; the from and to periods also pair with the nudFromTime and nudToTime
        /// numeric controls.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudToTime;
        private System.Windows.Forms.NumericUpDown nudFromTime;
        private System.Windows.Forms.DateTimePicker dtpLastVacatedDate;
        private System.Windows.Forms.DateTimePicker dtpNextAllottedDate;
        private System.Windows.Forms.GroupBox grpFee;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtInsurance;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtpCollectionDate;
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnVacateAdd;
        private System.Windows.Forms.Label infCardNo2;
        private System.Windows.Forms.ComboBox cmbCardNo;
        private System.Windows.Forms.Button cmdSendSms;
        private System.Windows.Forms.CheckBox chkPrintContinously;
        private System.Windows.Forms.Button btnWinPrintBill;
        private System.Windows.Forms.Button btnDosPrintBill;
        /// <summary>
        /// A Windows Forms Timer raises its Tick event on the UI thread, so a Tick handler can
        /// touch these controls directly without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnSearchIpNo;
        /// <summary>
        /// The two tab pages carry parallel control sets; fields with a 2 suffix, such as
        /// txtPatientNo2 and lblPatient2, are separate controls, not aliases of the ones without
        /// it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Button btnVacate;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label lblAlloted;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnSearchIpNo2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbStatus2;
        private System.Windows.Forms.TextBox txtIpNo2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtPatientNo2;
        private System.Windows.Forms.Button btnSearchPatientNo2;
        private System.Windows.Forms.Label lblPatientNo2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblRegDate2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblPhone2;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblRelation2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblGuardian2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lblGender2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblDob2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblPatient2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label lblAlloted2;
        private System.Windows.Forms.Label lblCategory2;
        private System.Windows.Forms.Label lblRemarks2;
        private System.Windows.Forms.Label lblDoctor2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox picPhoto2;
        private System.Windows.Forms.Label lblTreatment2;
        private System.Windows.Forms.Label lblRoomCategory2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnChangeStatus;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.CheckBox chkExchangeDfRoom;
        /// <summary>
        /// Two SqlCommand fields live on the form instance rather than in one method, so any method
        /// of the class can reuse them; they start as null like the other reference fields.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        /// <summary>
        /// Starts false, so a new form begins with no search marked active.
        /// </summary>
        bool searchActive = false;
        /// <summary>
        /// Starts at zero, the same value that oldRoomId and requestId start with.
        /// </summary>
        int roomId = 0;
        /// <summary>
        /// Starts at -1 rather than 0, so its initial value differs from every zero-based index
        /// such as a grid row index.
        /// </summary>
        int clickedId = -1;
        private Button ok;
        /// <summary>
        /// oldRoomId and oldBedNo both start at zero; they hold a room and bed value apart from
        /// roomId and the bed combo box.
        /// </summary>
        int oldRoomId = 0;
        int oldBedNo = 0;
        int requestId = 0;
        /// <summary>
        /// A DataGridViewRow reference that starts as null, so code reading it must check for null
        /// before use.
        /// </summary>
        DataGridViewRow gdr = null;
        /// <summary>
        /// Starts at zero; it is an int, not a bool, so it can hold a count as well as a yes or no.
        /// </summary>
        int printed = 0;
        /// <summary>
        /// Starts true, so a new form begins with this prompt flag set.
        /// </summary>
        bool askB4SavingHp = true;
        /// <summary>
        /// Has no initializer; as an int field it still starts at zero, per the C# rules for
        /// fields.
        /// </summary>
        int sl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true when Dispose is called from code, and false when called
            // from a finalizer, where managed objects must not be touched. Both that flag and a
            // non-null container are needed before the container is disposed.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component added to it.
                components.Dispose();
            }
            // Runs on both paths, outside the if, so the Form base class always releases its
            // window handle and child controls even when there is no component container to free.
            base.Dispose(disposing);
        }

    }

}
