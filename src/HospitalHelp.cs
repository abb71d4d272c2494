/*
 * Declares the fields of a help window built on a Windows Forms Form: a large set of link labels,
 * labels, buttons, group boxes and tab pages, plus a grid, a picture box and one SQL command
 * object. The constructor calls InitializeComponent and then turns on double buffering. The
 * CreateParams override adds one extended-style bit each time the window handle is created, so
 * both drawing settings take effect without any outside call. The shown constructor and property
 * do not read or write the control fields directly.
 */
using System.Windows.Forms;

namespace Welsaren
{
    public partial class HospitalHelp : Form
    {
        /// <summary>
        /// A plain bool with no initializer, so it starts false. Neither the constructor nor
        /// CreateParams sets it.
        /// </summary>
        private bool formLoaded;
        /// <summary>
        /// Like every control field below except cmdR, this has no initializer and starts null, so
        /// it must be assigned before any code touches it.
        /// </summary>
        private Button ok;
        /// <summary>
        /// The LinkLabel fields from here through lnkPrescription1 share one type and differ only
        /// by name. Names that differ only by a suffix or spelling, such as lnkPayment and
        /// lnkPayment2, lnkLabRepot and lnkLabReport, or lnkPrescription and lnkPrescription1, are
        /// separate fields, so check which control a name is bound to before changing it.
        /// </summary>
        private LinkLabel lnkNewEmployee;
        private LinkLabel lnkConsultation;
        private LinkLabel lnkAccount;
        private LinkLabel lnkPermission;
        private LinkLabel lnkDuty;
        private LinkLabel lnkRegistration;
        private LinkLabel lnkNewComplaint;
        private LinkLabel lnkComplaintInDept;
        private LinkLabel lnkDoctorCosltn;
        private LinkLabel lnkClinicalFindings;
        private LinkLabel lnkPatientHistory;
        private LinkLabel lnkDiagnosis;
        private LinkLabel lnkFindingsInDept;
        private LinkLabel lnkHistoryInDept;
        private LinkLabel lnkDiagnosisInDept;
        private LinkLabel lnkServiceName;
        private LinkLabel lnkSubService;
        private LinkLabel lnkSubServiceInDept;
        private LinkLabel lnkSurgeryType;
        private LinkLabel lnkSurgeryTypeInDept;
        private LinkLabel lnkSurgeryNote;
        private LinkLabel lnkSurgeryNoteInDept;
        private LinkLabel lnkAnaesthesiaNote;
        private LinkLabel lnkAnaesthesiaNoteInDept;
        private LinkLabel lnkTestNames;
        private LinkLabel lnkTestGroup;
        private LinkLabel lnkPrescription;
        private LinkLabel lnkGroupNames;
        private LinkLabel lnkCategories;
        private LinkLabel lnkProductNames;
        private LinkLabel lnkNewRoom;
        private LinkLabel lnkAllotment;
        private LinkLabel lnkPayment;
        private LinkLabel lnkDischarge;
        private LinkLabel lnkHistory;
        private LinkLabel lnkLabRepot;
        private LinkLabel lnkServiceRepot;
        private LinkLabel lnkNewRegistration;
        private LinkLabel lnkUserConsultation;
        private LinkLabel lnkPharmacy;
        private LinkLabel lnkLaboratory;
        private LinkLabel lnkXrayLab;
        private LinkLabel lnkSurgeryPage;
        private LinkLabel lnkAdmit;
        private LinkLabel lnkPayment2;
        private LinkLabel lnkCourseHospital;
        private LinkLabel lnkLabReport;
        private LinkLabel lnkTestReport;
        private LinkLabel lnkSurgeryReport;
        private LinkLabel lnkConsultRep;
        private LinkLabel lnkPres;
        private LinkLabel lnkInsuranceDtl;
        private LinkLabel lnkInsuranceRate;
        private LinkLabel lnkInsuranceCov;
        private LinkLabel lnkInsuranceUtilize;
        private LinkLabel lnkMasters;
        private LinkLabel lnkHospital;
        private LinkLabel lnkBill;
        private LinkLabel lnkPrescription1;
        /// <summary>
        /// Typed as the IContainer interface from System.ComponentModel and given no value here, so
        /// it is null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox gpb1;
        private Label lblHelp;
        private Label lblHelp2;
        private Label lblHelp3;
        private Label lblHelp4;
        private Label lblHelp5;
        private Label lblHelp6;
        private Label lblhelp4sub;
        private Label lblhelp3sub;
        private Label lblhelp2sub;
        private Label lblHelpSub;
        private Button btnClose1;
        private Label label1;
        private Label lblPatient1;
        private Label lblPatient1sub;
        /// <summary>
        /// tabControl1 and the TabPage fields declared through tabPage13 are independent
        /// references. A page appears inside the tab control only after it is added to that
        /// control's TabPages collection.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox gpb2;
        private Button btnClose2;
        private Label lblHelpC;
        private Label lblHelpC1;
        private Label lblHelpC2;
        private Label lblHelp1;
        private Label lbl7Sub1;
        private Label lblLogOn;
        private Label lbl7Sub2;
        private Label lblNote;
        private Label lblNoteSub;
        private Label lblServiceRequest;
        private Label lblReqSub1;
        private Label lblReqSub2;
        private Label lblReqSub3;
        private TabPage tabPage3;
        private GroupBox gpb3;
        private Label lblAnaesthesiaSub2;
        private Label lblAnaesthesiaSub1;
        private Label lblAnaesthesia;
        private Label lblNoteSub2;
        private Label lblNoteSub1;
        private Label lblSurgeryNote;
        private Label lblSurgerySub2;
        private Label lblSurgerySub1;
        private Label lblSurgeryNames;
        private Button btnClose3;
        private Label lblLab;
        private Label lblLab2;
        private Label lblLab1;
        private Label lblPrnSub1;
        private Label lblPrescription;
        private Label lblPrnLink;
        private Label lblPrnSub2;
        private TabPage tabPage4;
        private GroupBox gpb4;
        private Label lblPharma2;
        private Label lblPharma1;
        private Label lblPharmacy;
        private Button button1;
        private Label lblPharma3;
        private Label lblPharmaSub1;
        private Label lblPharmaSub2;
        private Label lblPharmaSub3;
        private Label lblAdmit;
        private Label lblAdmitSub1;
        private Label lblAdmitSub2;
        private TabPage tabPage7;
        private GroupBox gpb5;
        private DataGridView g1;
        private Label lblSolution;
        private Label lblError;
        private Label lblMainHelp;
        private TabPage tabPage5;
        private GroupBox gpb6;
        private Label lblPaymentSub;
        private Label lblPayment;
        private Label lblDischargeSub;
        private Label lblDischarge;
        private TabPage tabPage6;
        private GroupBox gpb7;
        private Label lblHistorySub;
        private Label lblPatientHistory;
        private Label lblLabSub;
        private Label lblLabRepot;
        private Label lblServiceRepot;
        private Label lblServiceSub;
        private Button button2;
        private Button button3;
        private Label lblPaymentSub2;
        private Label lblPaymentSub1;
        private Button button4;
        private TabPage tabPage8;
        private GroupBox gpbTraining1;
        private Button button5;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label lblUserTraining1;
        private Label lblUserTraining2;
        private Label lblUserTraining3;
        private Label lblUserTraining4;
        private Label lblUserTraining5;
        private Label lblUserTraining6;
        private Label lblUserTraining7;
        private Label lblUserTraining8;
        private Label lblUserTraining10;
        private Label lblUserTraining9;
        private Label lblUserTraining12;
        /// <summary>
        /// The only field created by its own declaration. Field initializers run before the
        /// constructor body, so cmdR already holds a SqlCommand before InitializeComponent is
        /// called, with no connection or command text set by this line. It is named in full because
        /// the file imports only System.Windows.Forms.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdR = new System.Data.SqlClient.SqlCommand();
        private TabPage tabPage9;
        private GroupBox gpbTraining2;
        private Label lblUserTrn1;
        private Label lblUserTrn3;
        private Label lblUserTrn2;
        private Label lblUserTrn4;
        private Label lblUserTrn7;
        private Label lblUserTrn6;
        private Label lblUserTrn5;
        private Label lblUserTrn8;
        private Label lblUserTrn11;
        private Label lblUserTrn10;
        private Label lblUserTrn9;
        private Label lblUserTrn12;
        private Label lblUserTConsult;
        private Label lblUsrTLab;
        private Label lblUserTraining11;
        private Label lblUserTRad;
        private Label lblUserTDoc;
        private Label lblUserTPay;
        private TabPage tabPage10;
        private GroupBox gpbTraining3;
        private Label lblUserT1;
        private Label lblUserT2;
        private Label lblUserT3;
        private Label lblUserT4;
        private Label lblUserT6;
        private Label lblUserT5;
        private Label lblUserT7;
        private Label lblUserT10;
        private Label lblUserT9;
        private Label lblUserT8;
        private Label lblUserT12;
        private Label lblUserT11;
        private Label lblUserT13;
        private Label lblUserT14;
        private Label lblTConsult2;
        private Label lblTConsult1;
        private Label lblTConsult;
        private Label lblTPres;
        private Label lblTPres2;
        private Label lblTPres1;
        private TabPage tabPage11;
        private GroupBox gpbInsurance;
        private Label lblInsurance1;
        private Label lblInsurance2;
        private Label lblInsurance3;
        private Label lblInsurance6;
        private Label lblInsurance5;
        private Label lblInsurance4;
        private Label lblInsurance7;
        private Label lblInsurance8;
        private Label lblInsuranceRate;
        private Label lblInsuranceRate1;
        private Label lblInsurance10;
        private Label lblInsurance9;
        private Label lblInsurance12;
        private Label lblInsurance13;
        private Label lblInsurance14;
        private Label lblUserTrnAdmit3;
        private Label lblUserTrnAdmit2;
        private Label lblUserTrnAdmit1;
        private Label lblUserTrnAdmit;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private GroupBox gpbTraining;
        private Label lblUserTraining;
        private Label lblU1;
        private Label lblU2;
        private Label lblU3;
        private Label lblU4;
        private Label lblU7;
        private Label lblU6;
        private Label lblU5;
        private Label lblU8;
        private Label lblU9;
        private Label lblU10;
        private Label lblU11;
        private Label lblUserTraining20;
        private Label lblUserTraining21;
        private Label lblUserTrnAdmit5;
        private Label lblUserTrnAdmit4;
        private Label lblPrescription1;
        private Label lblPrescription2;
        private Label lblPrescription3;
        private Label lblPharmaSub4;
        private Label lblPharma4;
        private GroupBox groupBox1;
        private Label lblBatchHelp;
        private TabPage tabPage12;
        private GroupBox groupBox2;
        private Label lblWebHelp;
        private PictureBox picWebHelp;
        private Button btnPic2;
        private Button btnPic1;
        private TabPage tabPage13;
        private GroupBox groupBox3;
        private Label lblLoginHelp;
        private Button button10;
        private GroupBox groupBox4;
        private Label lblBackup;
        private Label label8;
        private Label label9;
        private Button btnRecovery;

        /// <summary>
        /// Order matters only for the form itself. InitializeComponent runs first, then
        /// DoubleBuffered is set; that property affects how this form paints and not how its child
        /// controls paint.
        /// </summary>
        public HospitalHelp()
        {
            InitializeComponent();
            // Makes the form draw through an off-screen buffer, so its own painting reaches the
            // screen in one step instead of flickering as the many labels and tabs repaint.
            DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads this property whenever it creates the window handle, including any
        /// later re-creation, so the extra style is applied every time without further calls.
        /// Handle creation normally comes after the constructor, so the override is in effect by
        /// the time the form is shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base Form's parameters, keeping the class name, styles, position
                // and size that Windows Forms already chose.
                var p = base.CreateParams;
                // Bitwise OR adds the single bit 0x02000000 to the extended window style and
                // leaves every other ExStyle bit from the base unchanged. A plain assignment would
                // wipe those bits; for example, any base value already in ExStyle keeps all its
                // set bits and only gains this one.
                p.ExStyle |= 0x02000000;
                // Hands the adjusted parameters back to Windows Forms, which uses them when it
                // creates the native window.
                return p;
            }
        }
    }
}
