/*
 * Declares the state of a Windows Forms window: several sets of integer indexes kept as constants
 * and as fields, three SQL command slots, strings and flags that track entries and patients, and
 * the controls it declares, including a tab control with nine tab pages and several data grid
 * views. The constructor builds the controls and turns on double buffering. The CreateParams
 * override adds a composited extended window style, so both flicker-reduction measures are in
 * place when the window handle is created.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class DischargeSummary : Form
    {
        /// <summary>
        /// Seven sequential constants from 0 to 6. Being const, they are compiled into each place
        /// that uses them and cannot change at run time, so any code that relies on their order
        /// must stay in step if they are renumbered.
        /// </summary>
        private const int sl = 0, pih = 1, iph = 2, rn = 3, pn = 4, ip = 5, pt = 6;

        /// <summary>
        /// A second zero-based set of eight constants, 0 to 7. It repeats names from the first set
        /// with a 4 suffix, but the values diverge from pn onward (pn is 4, pn4 is 3; ip is 5, ip4
        /// is 4), so the two sets are not interchangeable.
        /// </summary>
        private const int sl4 = 0, pih4 = 1, iph4 = 2, pn4 = 3,ip4 = 4, pt4 = 5, yn4 = 6,rm4=7;

            
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it are valid before
        /// it is first assigned.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// Three command fields declared with no initializer, so each is null until assigned; using
        /// a member of one before then throws NullReferenceException.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Both start as empty strings rather than null, so comparing or measuring them is valid
        /// before any value is stored.
        /// </summary>
        private string oldEntryNo = "", oldPatientNo = "";
        /// <summary>
        /// Null until an array is assigned; indexing or reading Length before then throws.
        /// </summary>
        private string[] consultingFeeArray;
        private bool formLoaded;
        /// <summary>
        /// The only flag that starts true; formLoaded, askB4SavingHp and listActive all start false
        /// by default.
        /// </summary>
        private bool searchActive = true;
        private bool askB4SavingHp;
        private string gPatientNo = "";
        private bool listActive;
        /// <summary>
        /// Unlike the constants above, these are mutable instance fields and start at 1 rather than
        /// 0, running from dih2 = 1 to cih2 = 6.
        /// </summary>
        private int dih2 = 1, dr2 = 2, dt2 = 3, rm2 = 4, dth2 = 5, cih2 = 6;      
        private int gOldTockenId;
        private int ipId;
        /// <summary>
        /// Thirteen fields numbered 1 to 13 in declaration order, from nc7 = 1 to rk7 = 13; sp1 and
        /// sp2 (9 and 10) lack the 7 suffix the rest of the set carries.
        /// </summary>
        private int nc7 = 1, ft7 = 2, ftc7 = 3, tmp7 = 4, ps7 = 5, rsp7 = 6, bpL7 = 7, bpH7 = 8, sp1 = 9, sp2 = 10, ex7 = 11, ex17 = 12, rk7 = 13;
        /// <summary>
        /// Seven fields numbered 1 to 7, from nc8 = 1 to rk8 = 7; the first three names and the
        /// last mirror the set above with an 8 suffix.
        /// </summary>
        private int nc8 = 1, ft8 = 2, ftc8 = 3, mc8 = 4, dg8 = 5, rt8 = 6, rk8 = 7;

        /// <summary>
        /// Ten fields numbered 1 to 10, from di31 = 1 to pi31 = 10.
        /// </summary>
        private int di31 = 1, tm31 = 2, dt31 = 3, dr31 = 4, wt31 = 5, ci31 = 6, rm31 = 7, cm31 = 8, dg31 = 9, pi31 = 10;
        /// <summary>
        /// Four counters with no initializer, so each starts at 0.
        /// </summary>
        private int sl2, sl7, sl8, sl31;

        private LinkLabel lnkDropBox;
        private LinkLabel lnkLab;
        private LinkLabel lnkRadiology;
        private LinkLabel lnkOtherTest;
        private LinkLabel lnkProc;
        private LinkLabel lnkPharma;
        private LinkLabel lnkPrev;
        private LinkLabel lnkOtherDept;
        private LinkLabel lnkSvcReq;
        private System.ComponentModel.IContainer components;
        private Button btnAdd;
        private Button btnClose;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnClear;
        private ToolTip toolTip1;
        private Label lblBookingMsg;
        private TextBox txtLabInv;
        private Label label3;
        private Label Doctor;
        private Label label4;
        private GroupBox groupBox8;
        private Label label9;
        private Label label6;
        private Label lblAdmittedDate;
        private Label lblAdmittedBy;
        private Label label11;
        private TextBox txtFinalDiagnosis;
        private GroupBox groupBox4;
        private Label label21;
        private DateTimePicker dtpFollowDate;
        private DateTimePicker dtpDischargeDate;
        private Label label7;
        private TextBox txtTreatment;
        private ComboBox cmbDoctor3;
        private Label lblBalance;
        private Label label23;
        private Label lblPaid;
        private Label label20;
        private Label lblDemand;
        private Label label17;
        private Button btnPdf;
        private TextBox txtRadiologyInv;
        private Button btnHelp;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage4;
        private TabPage tabPage7;
        private GroupBox groupBox1;
        private Label label5;
        private DateTimePicker dtpDate;
        private Label label1;
        private ComboBox cmbEmployee;
        private Button button5;
        private DataGridView g1;
        private GroupBox groupBox2;
        private PictureBox picPhoto;
        private GroupBox gpbMain;
        private Label lblPatientNo;
        private Button btnSearchPatientNo;
        private TextBox txtPatientNo;
        private TextBox txtIpNo;
        private Label label18;
        private Button btnSearchIpNo;
        private GroupBox groupBox7;
        private Label lblHistory;
        private TextBox txtHistory;
        private TabPage tabPage5;
        private Label lblPatientDetails;
        private GroupBox groupBox11;
        private DataGridView g4;
        private Label lblTreatment;
        private Label lblDiagnosis;
        private TextBox txtDiagnos2;
        private TextBox txtFinding2;
        private Label lblFindings;
        private Label lblComplaint;
        private TextBox txtComplaint2;
        private Label lblAdmissionSheet;
        private DataGridView g2;
        private TabPage tabPage8;
        private TextBox txtAdvice;
        private Label label12;
        private TextBox txtDisSymptoms;
        private Label lblDisSymptoms;
        private TextBox txtOthers;
        private Label lblRemarks;
        private TextBox txtDisConsultations;
        private Label lblDisConsultations;
        private TextBox txtDisProcedures;
        private Label lblDisProcedures;
        private TextBox txtDisDiagnosis;
        private Label lblDisDiagnosis;
        private TextBox txtDisMedications;
        private Label lblDisMedications;
        private TextBox txtDisConditions;
        private Label lblDisConditions;
        private GroupBox groupBox10;
        private TextBox txtDisConsultations1;
        private TextBox txtDisProcedures1;
        private TextBox txtDisDiagnosis1;
        private TextBox txtRadiologyInv1;
        private TextBox txtAdvice1;
        private TextBox txtDisMedications1;
        private TextBox txtDisConditions1;
        private TextBox txtOthers1;
        private TextBox txtDisSymptoms1;
        private TextBox txtTreatment1;
        private TextBox txtLabInv1;
        private Label label8;
        private DataGridView g31;
        private DateTimePicker dtpDateTo;
        private DateTimePicker dtpDateFrom;
        private Button btnExcel;
        private TabPage tabPage2;
        private GroupBox gpbCare2;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private TextBox txtBpL;
        private TextBox txtResp;
        private TextBox txtSpo2;
        private TextBox txtTempr;
        private TextBox txtSlNo;
        private Label label41;
        private TextBox txtPulse;
        private Label label45;
        private TextBox txtTime;
        private Label lblTime;
        private DataGridView g21;
        private GroupBox groupBox12;
        private Button btnNursingCareRemove;
        private Button btnNursingCareClear;
        private Button btnNursingCareEdit;
        private Button btnX;
        private Button btnNursingHelp;
        private Button btnNursingCareAdd;
        private TextBox txtRemarks6;
        private Label lblClose;
        private Button btnClose4;
        private LinkLabel linkLabel1;
        private Label lblStatus;
        private ComboBox cmbStatus;
        private Label label30;
        private NumericUpDown nudAdmissionTime;
        private GroupBox groupBox14;
        private RadioButton optVaccated;
        private RadioButton optCleaning;
        private TextBox txtSurgeryDate;
        private Label label10;
        private TextBox txtSpo2w;
        private Label label15;
        private TextBox txtExtra2;
        private Label label16;
        private TextBox txtExtra;
        private GroupBox gpbCare21;
        private TextBox txtRemarks7;
        private DataGridView g22;
        private Label label34;
        private Label label33;
        private Label label32;
        private ComboBox cmbRoute;
        private TextBox txtDose;
        private TextBox txtMedicine;
        private TextBox txtTime2;
        private Label lblTime2;
        private Label label22;
        private TextBox txtSlNo2;
        private Label label19;
        private TextBox txtBpH;
        private ListView lvwMedicine;
        private TabPage tabPage3;
        private GroupBox groupBox15;
        private TextBox txtRemarks2;
        private Button btnRemarksAdd;
        private LinkLabel linkLabel2;
        private ListView lvwDose;
        private Button button2;
        private Button button3;
        private ComboBox cmbDoctor2;
        private Label label13;
        private Label label24;
        private DataGridView g333;
        private DataGridView g62;
        private DataGridView g61;
        private TabPage tabPage6;
        private PictureBox pictureBox1;
        private Label label26;
        private GroupBox groupBox9;
        private RadioButton optBp2;
        private RadioButton optSpO2w;
        private RadioButton optSpO2;
        private RadioButton optBp1;
        private RadioButton optResp;
        private RadioButton optPulse;
        private RadioButton optTempr;
        private TextBox txtScale;
        private Button btnGraph;
        private Button button4;
        private GroupBox groupBox13;
        private Label lblMeasurment;
        private GroupBox gpbLink;
        private Label lblHelp;
        private TextBox txtAllergy;
        private Label lblAllergy;
        private Label lblPatientDetails2;
        private GroupBox gpbCare3;
        private Label label25;
        private TextBox txtDutyCaption;
        private TabPage tabPage9;
        private GroupBox groupBox16;
        private Button btnClose1;
        private Button btnHelp1;
        private Button btnOk2;
        private DataGridView g7;
        private GroupBox groupBox17;
        private Label label2;
        private ComboBox cmbEmployee4;
        private TextBox txtRemarks1;
        private CheckBox chkShowList;

        /// <summary>
        /// One auto-complete collection per form instance, created empty at construction; because
        /// it is not static, entries added in one window do not appear in another.
        /// </summary>
        AutoCompleteStringCollection dosage = new AutoCompleteStringCollection();

        public DischargeSummary()
        {
            // In standard Windows Forms this designer method creates the controls, so the control
            // fields above hold null until it has run.
            InitializeComponent();
            // Double buffering paints the form's own surface through an off-screen buffer; it
            // complements the composited style below, which also covers child controls.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the extended
        /// style added here applies from the first paint; changing it afterwards would take effect
        /// only if the handle were recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters and OR-ing in a single bit keeps every style
                // the base class already set.
                CreateParams par = base.CreateParams;
                par.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED 
                return par;
            }
        }
    }
}
