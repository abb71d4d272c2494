/*
 * Builds the consultation form's controls. InitializeComponent creates every control, starts
 * initialization of the grids and the photo box, and suspends layout of the tab control and the
 * form. It then calls the layout parts in a fixed order. Part7 runs last and overrides styles that
 * earlier parts set, clearing a panel's row or column styles before rebuilding them. Most of the
 * work goes through put, which docks a control into one cell, and grid, which gives a table panel
 * its columns and rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Consultation
    {
        /// <summary>
        /// Creates every control of the screen, then lets the parts lay them out: Part1 places the
        /// layout parts' pages and panels that no part adds to a parent, Parts 2 and 3 (given) the
        /// main page's boxes, Part4 the code's pages (service request, previous consultations,
        /// documents, lab and nursing care), Part5 the boxes that no part configures and the
        /// handlers that the code has and no part wires, Part6 (given) the header panels and the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lnkDropBox = new LinkLabel();
            this.lnkLab = new LinkLabel();
            this.lnkRadiology = new LinkLabel();
            this.lnkOtherTest = new LinkLabel();
            this.lnkProc = new LinkLabel();
            this.lnkPharma = new LinkLabel();
            this.lnkPrev = new LinkLabel();
            this.lnkOtherDept = new LinkLabel();
            this.lnkSvcReq = new LinkLabel();
            this.lnkLab2 = new LinkLabel();
            this.lnkRadiology2 = new LinkLabel();
            this.lnkOtherTest2 = new LinkLabel();
            this.lnkProc2 = new LinkLabel();
            this.lnkPharma2 = new LinkLabel();
            this.lnkOtherDept2 = new LinkLabel();
            this.lnkSvcReq2 = new LinkLabel();
            this.btnOp = new Button();
            this.btnRef = new Button();
            this.btnBoth = new Button();
            this.btnIp = new Button();
            this.tab = new TabControl();
            this.tabPage3 = new TabPage();
            this.cmbTestName4 = new ComboBox();
            this.label6 = new Label();
            this.cmbTestGroup4 = new ComboBox();
            this.label5 = new Label();
            this.txtRequest4 = new TextBox();
            this.label11 = new Label();
            this.txtRemarks4 = new TextBox();
            this.btnRequest4 = new Button();
            this.btnExtraRequest = new Button();
            this.groupBox3 = new GroupBox();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.label8 = new Label();
            this.button3 = new Button();
            this.textBox2 = new TextBox();
            this.label9 = new Label();
            this.comboBox1 = new ComboBox();
            this.label15 = new Label();
            this.comboBox2 = new ComboBox();
            this.label19 = new Label();
            this.txtRemarks46 = new TextBox();
            this.txtRequest46 = new TextBox();
            this.label28 = new Label();
            this.cmbSubService46 = new ComboBox();
            this.label29 = new Label();
            this.cmbService46 = new ComboBox();
            this.label30 = new Label();
            this.dtpDate45 = new DateTextPicker();
            this.label33 = new Label();
            this.cmbDoctor45 = new ComboBox();
            this.label34 = new Label();
            this.txtRequest45 = new TextBox();
            this.label32 = new Label();
            this.btnSearch45 = new Button();
            this.chkEmergency45 = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.txtRemarks44 = new TextBox();
            this.txtRequest44 = new TextBox();
            this.label25 = new Label();
            this.cmbSubService44 = new ComboBox();
            this.label26 = new Label();
            this.cmbService44 = new ComboBox();
            this.label27 = new Label();
            this.txtRemarks43 = new TextBox();
            this.txtRequest43 = new TextBox();
            this.label22 = new Label();
            this.cmbSubService43 = new ComboBox();
            this.label23 = new Label();
            this.cmbService43 = new ComboBox();
            this.label24 = new Label();
            this.txtRemarks42 = new TextBox();
            this.txtRequest42 = new TextBox();
            this.label7 = new Label();
            this.cmbSubService42 = new ComboBox();
            this.label20 = new Label();
            this.cmbService42 = new ComboBox();
            this.label21 = new Label();
            this.gb2 = new GroupBox();
            this.gb1 = new GroupBox();
            this.chkSingleTest = new CheckedListBox();
            this.chkGroupTest = new CheckedListBox();
            this.btnClose = new Button();
            this.dtpDate46 = new DateTextPicker();
            this.label1 = new Label();
            this.chkEmergency46 = new CheckBox();
            this.lblHelp3 = new Label();
            this.chkMyEntries2 = new CheckBox();
            this.toolTip2 = new ToolTip(this.components);
            this.tabPage5 = new TabPage();
            this.label16 = new Label();
            this.txtDiagnos2 = new TextBox();
            this.label38 = new Label();
            this.txtComplaint2 = new TextBox();
            this.toolTip3 = new ToolTip(this.components);
            this.toolTip4 = new ToolTip(this.components);
            this.toolTip5 = new ToolTip(this.components);
            this.toolTip6 = new ToolTip(this.components);
            this.opnPhotoFile = new OpenFileDialog();
            this.tabPage6 = new TabPage();
            this.picPhoto6 = new PictureBox();
            this.btnAddImage6 = new Button();
            this.txtDocumentFile6 = new TextBox();
            this.optDocument6 = new RadioButton();
            this.optImage = new RadioButton();
            this.btnBrowse6 = new Button();
            this.opnPassportFile = new OpenFileDialog();
            this.lblFeeMsg45 = new TextBox();
            this.label13 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.dataGridView1 = new DataGridView();
            this.textBox3 = new TextBox();
            this.label14 = new Label();
            this.label18 = new Label();
            this.textBox4 = new TextBox();
            this.comboBox3 = new ComboBox();
            this.textBox5 = new TextBox();
            this.label39 = new Label();
            this.button5 = new Button();
            this.label40 = new Label();
            this.comboBox4 = new ComboBox();
            this.chkRemoveDoc6 = new CheckBox();
            this.g6 = new DataGridView();
            this.txtSl6 = new TextBox();
            this.btnClearImage6 = new Button();
            this.lblIpHelp6 = new Label();
            this.cmbImageType6 = new ComboBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnHelp6 = new Button();
            this.button8 = new Button();
            this.winAdmnPrint = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new PrintPreviewDialog();
            this.winPrnPrint = new System.Drawing.Printing.PrintDocument();
            this.lblToDate = new Label();
            this.dtpFrom5 = new DateTextPicker();
            this.g31 = new DataGridView();
            this.tabPage9 = new TabPage();
            this.g62 = new DataGridView();
            this.g61 = new DataGridView();
            this.cmbDoctor5 = new ComboBox();
            this.label42 = new Label();
            this.picPhoto5 = new PictureBox();
            this.tabMain6 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tabMain52 = new TableLayoutPanel();
            this.tabMain5 = new TableLayoutPanel();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.tabMain4 = new TableLayoutPanel();
            this.gpbLab4 = new TableLayoutPanel();
            this.gpb46 = new TableLayoutPanel();
            this.gpbRef45 = new TableLayoutPanel();
            this.gpbSvc44 = new TableLayoutPanel();
            this.gpbSvc42 = new TableLayoutPanel();
            this.gpbSvc43 = new TableLayoutPanel();
            this.tableLayoutPanel19 = new TableLayoutPanel();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.label2 = new Label();
            this.tableLayoutPanel20 = new TableLayoutPanel();
            this.tableLayoutPanel21 = new TableLayoutPanel();
            this.tableLayoutPanel22 = new TableLayoutPanel();
            this.tabSvcReqCpanel = new TableLayoutPanel();
            this.tableLayoutPanel39 = new TableLayoutPanel();
            this.groupBox9 = new GroupBox();
            this.tableLayoutPanel42 = new TableLayoutPanel();
            this.btnSearchPatientNo1 = new Button();
            this.lblPatientNo1 = new Label();
            this.lblPatientName = new Label();
            this.tableLayoutPanel48 = new TableLayoutPanel();
            this.button10 = new Button();
            this.label69 = new Label();
            this.label70 = new Label();
            this.label71 = new Label();
            this.label72 = new Label();
            this.label73 = new Label();
            this.txtCvs2 = new TextBox();
            this.txtPs2 = new TextBox();
            this.txtCnf2 = new TextBox();
            this.txtPa2 = new TextBox();
            this.txtOthers2 = new TextBox();
            this.dtpLabDate4 = new DateTextPicker();
            this.label95 = new Label();
            this.dtpSvcDate42 = new DateTextPicker();
            this.label96 = new Label();
            this.dtpSvcDate43 = new DateTextPicker();
            this.label97 = new Label();
            this.dtpSvcDate44 = new DateTextPicker();
            this.label98 = new Label();
            this.gpbScanPanel = new Label();
            this.linkLabel1 = new LinkLabel();
            this.lblDetails5 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.txtPatientNo4 = new TextBox();
            this.btnSearchPatientNo4 = new Button();
            this.label102 = new Label();
            this.label74 = new Label();
            this.label77 = new Label();
            this.label76 = new Label();
            this.label75 = new Label();
            this.label79 = new Label();
            this.label78 = new Label();
            this.cmbCategory4 = new ComboBox();
            this.lblDetails4 = new Label();
            this.dtpDate4 = new DateTextPicker();
            this.label80 = new Label();
            this.label81 = new Label();
            this.g54 = new DataGridView();
            this.lbl54 = new Label();
            this.lblVitals2 = new Label();
            this.txtFindings2 = new TextBox();
            this.lblFindings2 = new Label();
            this.label12 = new Label();
            this.button1 = new Button();
            this.button4 = new Button();
            this.label17 = new Label();
            this.bgWorker = new BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label31 = new Label();
            this.dtpTo5 = new DateTextPicker();
            this.txtPrevFrom5 = new TextBox();
            this.btnSearch5 = new Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.chkShowAddressInDrPage = new CheckBox();
            this.chkDoctorDeskMsg = new CheckBox();
            this.chkDoctorDeskMrNo = new CheckBox();
            this.tabVitals2 = new TableLayoutPanel();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.label60 = new Label();
            this.label61 = new Label();
            this.label62 = new Label();
            this.txtBpL2 = new TextBox();
            this.txtSpo2w2 = new TextBox();
            this.txtSpo22 = new TextBox();
            this.label63 = new Label();
            this.label64 = new Label();
            this.label65 = new Label();
            this.label66 = new Label();
            this.label67 = new Label();
            this.label68 = new Label();
            this.txtPaler2 = new TextBox();
            this.txtIctus2 = new TextBox();
            this.txtClenby2 = new TextBox();
            this.txtCynosis2 = new TextBox();
            this.txtLyron2 = new TextBox();
            this.txtEduce2 = new TextBox();
            this.txtTempr2 = new TextBox();
            this.txtPulse2 = new TextBox();
            this.txtResp2 = new TextBox();
            this.gEye53 = new DataGridView();
            this.gTr52 = new DataGridView();
            this.label35 = new Label();
            this.lblEye53 = new Label();
            this.g71 = new DataGridView();
            this.g72 = new DataGridView();
            this.linkLabel2 = new LinkLabel();
            this.bgWorker3 = new BackgroundWorker();
            this.bgWorker4 = new BackgroundWorker();
            this.btnAdd1 = new Button();
            this.btnAddAdmnInstruction = new Button();
            this.btnCaseSheet = new Button();
            this.btnClose2 = new Button();
            this.btnEdit1 = new Button();
            this.btnHelp1 = new Button();
            this.btnNewTest = new Button();
            this.btnNursing = new Button();
            this.btnPatientNo = new Button();
            this.btnPrevTreatment = new Button();
            this.btnRemove1 = new Button();
            this.btnRemoveAinstruction = new Button();
            this.btnRemoveNinstruction = new Button();
            this.btnRemoveNinstruction4 = new Button();
            this.btnSearch = new Button();
            this.button17 = new Button();
            this.chkAccident = new CheckBox();
            this.chkAdmit = new CheckBox();
            this.chkConsulted = new CheckBox();
            this.chkMLC = new CheckBox();
            this.chkMedicinePlus = new CheckBox();
            this.chkMedicinePlus4 = new CheckBox();
            this.chkMyEntries = new CheckBox();
            this.chkRepeat3 = new CheckBox();
            this.chkRepeat4 = new CheckBox();
            this.cmbCategory = new ComboBox();
            this.cmbCourse3 = new ComboBox();
            this.dtpDate1 = new DateTextPicker();
            this.g1 = new DataGridView();
            this.g3 = new DataGridView();
            this.g32 = new DataGridView();
            this.g33 = new DataGridView();
            this.g44 = new DataGridView();
            this.g52 = new DataGridView();
            this.g9 = new DataGridView();
            this.gbTreatment2 = new GroupBox();
            this.gpbMsg = new GroupBox();
            this.gpbTreatment = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.label3 = new Label();
            this.label37 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.label49 = new Label();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label52 = new Label();
            this.label53 = new Label();
            this.label54 = new Label();
            this.label55 = new Label();
            this.label56 = new Label();
            this.lblAllergy = new Label();
            this.lblAmount = new Label();
            this.lblCategory = new Label();
            this.lblComplaint = new Label();
            this.lblCourse3 = new Label();
            this.lblDate = new Label();
            this.lblDays3 = new Label();
            this.lblDiagnos = new Label();
            this.lblFindings = new Label();
            this.lblHelp = new Label();
            this.lblHelp2 = new Label();
            this.lblNursingInstruction = new Label();
            this.lblParticulars = new Label();
            this.lblPatientNo = new Label();
            this.lblRemarksMed = new Label();
            this.lblSlno = new Label();
            this.lblWeight = new Label();
            this.lnkComplaint = new LinkLabel();
            this.lnkDiagnos = new LinkLabel();
            this.lnkFinding = new LinkLabel();
            this.lnkHelp = new LinkLabel();
            this.lnkHistory = new LinkLabel();
            this.lnkMedicine = new LinkLabel();
            this.lnkNursing = new LinkLabel();
            this.lvwAdmission = new ListView();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.panelTmt = new Panel();
            this.picPhoto = new PictureBox();
            this.pnlHistory = new Panel();
            this.tabAllergey = new TableLayoutPanel();
            this.tabEyeFindings = new TableLayoutPanel();
            this.tabMain = new TableLayoutPanel();
            this.tabMain2 = new TableLayoutPanel();
            this.tabMainMiddle = new TableLayoutPanel();
            this.tabNursingCpanel = new TableLayoutPanel();
            this.tabNursingMain = new TableLayoutPanel();
            this.tabNursingMain3 = new TableLayoutPanel();
            this.tabPage1 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPage7 = new TabPage();
            this.tabPage8 = new TabPage();
            this.tabSide = new TableLayoutPanel();
            this.tabTmtNursingMain = new TableLayoutPanel();
            this.tabTreatment = new TableLayoutPanel();
            this.tabVitals = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel30 = new TableLayoutPanel();
            this.tableLayoutPanel31 = new TableLayoutPanel();
            this.tableLayoutPanel32 = new TableLayoutPanel();
            this.tableLayoutPanel35 = new TableLayoutPanel();
            this.tableLayoutPanel36 = new TableLayoutPanel();
            this.tableLayoutPanel37 = new TableLayoutPanel();
            this.tableLayoutPanel43 = new TableLayoutPanel();
            this.tableLayoutPanel47 = new TableLayoutPanel();
            this.tableLayoutPanel49 = new TableLayoutPanel();
            this.tableLayoutPanel51 = new TableLayoutPanel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.txtAdmnInstruction = new TextBox();
            this.txtAllergy = new TextBox();
            this.txtAmount1 = new TextBox();
            this.txtBpL = new TextBox();
            this.txtClenby = new TextBox();
            this.txtCnf = new TextBox();
            this.txtComplaint = new TextBox();
            this.txtComplaint0 = new TextBox();
            this.txtCvs = new TextBox();
            this.txtCynosis = new TextBox();
            this.txtDays3 = new TextBox();
            this.txtDiagnos = new TextBox();
            this.txtDiagnos0 = new TextBox();
            this.txtEduce = new TextBox();
            this.txtFindings = new TextBox();
            this.txtFindings0 = new TextBox();
            this.txtHistory = new TextBox();
            this.txtHistory01 = new TextBox();
            this.txtHistory02 = new TextBox();
            this.txtHistory2 = new TextBox();
            this.txtIctus = new TextBox();
            this.txtLyron = new TextBox();
            this.txtNursingInstruction = new TextBox();
            this.txtOthers = new TextBox();
            this.txtPa = new TextBox();
            this.txtPaler = new TextBox();
            this.txtParticulars = new TextBox();
            this.txtPatientNo1 = new TextBox();
            this.txtPs = new TextBox();
            this.txtPulse = new TextBox();
            this.txtRemarks = new TextBox();
            this.txtRemarksMed3 = new TextBox();
            this.txtResp = new TextBox();
            this.txtSlNo = new TextBox();
            this.txtSpo2 = new TextBox();
            this.txtSpo2w = new TextBox();
            this.txtTempr = new TextBox();
            this.txtWeight = new TextBox();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.g1)).BeginInit();
            ((ISupportInitialize)(this.g3)).BeginInit();
            ((ISupportInitialize)(this.g32)).BeginInit();
            ((ISupportInitialize)(this.g33)).BeginInit();
            ((ISupportInitialize)(this.g44)).BeginInit();
            ((ISupportInitialize)(this.g52)).BeginInit();
            ((ISupportInitialize)(this.g9)).BeginInit();
            ((ISupportInitialize)(this.picPhoto)).BeginInit();
            this.tab.SuspendLayout();
            this.SuspendLayout();
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        /// <summary>
        /// What the given parts leave too small to read or click at 1280x1024: the form fits the
        /// main window's MDI area beside the menu; the vitals over the boxes take the two columns
        /// that each pair has (the boxes read "130/85"); the side column's panels, which Part6
        /// gives rows and columns of a few pixels (the patient box 20 high in 60, X and OP and
        /// Both a twentieth wide, the buttons 20 high), get cells their captions fit in; the new
        /// terms' links and Help? start at the left of their cells (centred, Mono clips their left
        /// part).
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.ClientSize = new System.Drawing.Size(960, 680);
            Control[] vitalPairs = { this.label48, this.txtTempr, this.label45, this.txtPulse, this.label49, this.txtResp,
                this.label47, this.txtBpL, this.label12, this.txtSpo2 };
            foreach (Control c in vitalPairs)
            {
                this.tabVitals.SetColumnSpan(c, 2);
            }
            this.tableLayoutPanel39.RowStyles[0] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
            this.tableLayoutPanel42.ColumnStyles.Clear();
            this.tableLayoutPanel42.RowStyles.Clear();
            grid(this.tableLayoutPanel42, "tableLayoutPanel42", new float[] { 40F, 30F, 30F }, new float[] { 26F, 0F });
            this.tableLayoutPanel42.SetCellPosition(this.lblPatientNo1, new TableLayoutPanelCellPosition(0, 0));
            this.tableLayoutPanel42.SetCellPosition(this.txtPatientNo1, new TableLayoutPanelCellPosition(1, 0));
            this.tableLayoutPanel42.SetCellPosition(this.btnSearchPatientNo1, new TableLayoutPanelCellPosition(2, 0));
            this.tableLayoutPanel42.SetCellPosition(this.lblPatientName, new TableLayoutPanelCellPosition(0, 1));
            this.tableLayoutPanel42.SetColumnSpan(this.lblPatientName, 3);
            this.lblPatientNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tableLayoutPanel48.ColumnStyles[9] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F);
            this.tableLayoutPanel22.ColumnStyles.Clear();
            this.tableLayoutPanel22.RowStyles.Clear();
            grid(this.tableLayoutPanel22, "tableLayoutPanel22", new float[] { 25F, 25F, 25F, 25F }, new float[] { 0F });
            this.tableLayoutPanel21.RowStyles.Clear();
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            }
            foreach (Control c in this.tableLayoutPanel3.Controls)
            {
                if (c is LinkLabel)
                {
                    ((LinkLabel)c).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
            }
            this.lnkHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// The tab pages in their order (treatment second, as an "inner ...:treat" Tag opens it;
        /// the service request fourth, which an other "inner" Tag opens) and the main page's
        /// panels that the layout parts configure and add to no parent.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage4);
            this.tab.Controls.Add(this.tabPage8);
            this.tab.Controls.Add(this.tabPage3);
            this.tab.Controls.Add(this.tabPage7);
            this.tab.Controls.Add(this.tabPage5);
            this.tab.Controls.Add(this.tabPage6);
            this.tab.Controls.Add(this.tabPage9);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(1020, 694);
            this.tab.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "1. Consultation";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.ColumnCount = 3;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tabMain.Controls.Add(this.label1, 0, 0);
            this.tabMain.Controls.Add(this.tabAllergey, 1, 0);
            this.tabMain.Controls.Add(this.tabMainMiddle, 1, 1);
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tabMain.Controls.Add(this.tableLayoutPanel43, 1, 3);
            this.tabMain.Controls.Add(this.tabSide, 2, 0);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 4;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabMain.SetRowSpan(this.tabSide, 4);
            this.tabMain.TabIndex = 0;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAllergey.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabSide: the patient's photo and list, and the side panels of the header
            // 
            this.tabSide.ColumnCount = 1;
            this.tabSide.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabSide.Controls.Add(this.picPhoto, 0, 0);
            this.tabSide.Controls.Add(this.tableLayoutPanel39, 0, 1);
            this.tabSide.Controls.Add(this.g1, 0, 2);
            this.tabSide.Controls.Add(this.tableLayoutPanel47, 0, 3);
            this.tabSide.Controls.Add(this.tableLayoutPanel48, 0, 4);
            this.tabSide.Controls.Add(this.tableLayoutPanel21, 0, 5);
            this.tabSide.Controls.Add(this.tableLayoutPanel22, 0, 6);
            this.tabSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSide.Margin = new System.Windows.Forms.Padding(0);
            this.tabSide.Name = "tabSide";
            this.tabSide.RowCount = 7;
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tabSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabSide.TabIndex = 5;
            this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.TabStop = false;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.TabIndex = 2;
            this.tableLayoutPanel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel47.Name = "tableLayoutPanel47";
            this.tableLayoutPanel48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel22.Controls.Add(this.btnOp, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.btnRef, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.btnBoth, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.btnIp, 3, 0);
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOp.Name = "btnOp";
            this.btnOp.Text = "OP";
            this.btnRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRef.Name = "btnRef";
            this.btnRef.Text = "Ref";
            this.btnBoth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBoth.Name = "btnBoth";
            this.btnBoth.Text = "Both";
            this.btnIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIp.Name = "btnIp";
            this.btnIp.Text = "IP";
            // 
            // tabMainMiddle: complaint, history, findings and diagnosis (each a list box over its
            // text), the vitals beside them and the medicine row under the vitals
            // 
            this.tabMainMiddle.ColumnCount = 6;
            for (int c = 0; c < 5; c++)
            {
                this.tabMainMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            }
            this.tabMainMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tabMainMiddle.Controls.Add(this.lblComplaint, 0, 0);
            this.tabMainMiddle.Controls.Add(this.txtComplaint0, 0, 1);
            this.tabMainMiddle.Controls.Add(this.txtComplaint, 0, 2);
            this.tabMainMiddle.Controls.Add(this.label6, 0, 5);
            this.tabMainMiddle.Controls.Add(this.txtHistory01, 0, 6);
            this.tabMainMiddle.Controls.Add(this.txtHistory, 0, 7);
            this.tabMainMiddle.Controls.Add(this.lblFindings, 0, 9);
            this.tabMainMiddle.Controls.Add(this.txtFindings0, 0, 10);
            this.tabMainMiddle.Controls.Add(this.txtFindings, 0, 11);
            this.tabMainMiddle.Controls.Add(this.lblDiagnos, 0, 13);
            this.tabMainMiddle.Controls.Add(this.txtDiagnos0, 0, 14);
            this.tabMainMiddle.Controls.Add(this.txtDiagnos, 0, 15);
            this.tabMainMiddle.Controls.Add(this.tabVitals, 5, 0);
            this.tabMainMiddle.Controls.Add(this.tabNursingMain, 5, 4);
            this.tabMainMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tabMainMiddle.Name = "tabMainMiddle";
            this.tabMainMiddle.RowCount = 17;
            // label, list box and text rows: a label 20, a list box 24, a text row a share
            float[] middleRows = { 20F, 24F, 0F, 0F, 0F, 20F, 24F, 0F, 0F, 20F, 24F, 0F, 0F, 20F, 24F, 0F, 0F };
            foreach (float h in middleRows)
            {
                this.tabMainMiddle.RowStyles.Add(h > 0 ? new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, h)
                    : new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            }
            this.tabMainMiddle.SetColumnSpan(this.lblDiagnos, 5);
            this.tabMainMiddle.SetColumnSpan(this.txtDiagnos0, 5);
            this.tabMainMiddle.SetColumnSpan(this.txtDiagnos, 5);
            this.tabMainMiddle.SetRowSpan(this.txtFindings, 2);
            this.tabMainMiddle.SetRowSpan(this.tabNursingMain, 13);
            this.tabMainMiddle.TabIndex = 1;
            this.lblDiagnos.Text = "4.  Provisional Diagnosis";
            // 
            // tabNursingMain: the medicine row of the main page over its grid
            // 
            this.tabNursingMain.ColumnCount = 3;
            this.tabNursingMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tabNursingMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabNursingMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabNursingMain.Controls.Add(this.btnRemoveNinstruction4, 0, 0);
            this.tabNursingMain.Controls.Add(this.chkMedicinePlus4, 1, 0);
            this.tabNursingMain.Controls.Add(this.chkRepeat4, 1, 1);
            this.tabNursingMain.Controls.Add(this.lblRemarksMed, 2, 1);
            this.tabNursingMain.Controls.Add(this.g44, 0, 2);
            this.tabNursingMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNursingMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabNursingMain.Name = "tabNursingMain";
            this.tabNursingMain.RowCount = 3;
            this.tabNursingMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tabNursingMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tabNursingMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabNursingMain.SetColumnSpan(this.g44, 3);
            this.tabNursingMain.TabIndex = 3;
            this.g44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g44.Name = "g44";
            this.g44.TabIndex = 4;
            // 
            // tabPage4: the treatment (prescription grid), eye findings, messages and history
            // 
            this.tabPage4.Controls.Add(this.tabTreatment);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Text = "Treatment";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabTreatment.ColumnCount = 2;
            this.tabTreatment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabTreatment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabTreatment.Controls.Add(this.panelTmt, 0, 0);
            this.tabTreatment.Controls.Add(this.tabEyeFindings, 0, 1);
            this.tabTreatment.Controls.Add(this.gpbMsg, 1, 1);
            this.tabTreatment.Controls.Add(this.gpbTreatment, 0, 2);
            this.tabTreatment.Controls.Add(this.pnlHistory, 1, 2);
            this.tabTreatment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTreatment.Name = "tabTreatment";
            this.tabTreatment.RowCount = 3;
            this.tabTreatment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabTreatment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabTreatment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabTreatment.SetColumnSpan(this.panelTmt, 2);
            this.tabTreatment.TabIndex = 0;
            this.panelTmt.Controls.Add(this.g3);
            this.panelTmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTmt.Name = "panelTmt";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.Name = "g3";
            this.g3.TabIndex = 0;
            this.tabEyeFindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEyeFindings.Name = "tabEyeFindings";
            this.gpbMsg.Controls.Add(this.tableLayoutPanel1);
            this.gpbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbMsg.Name = "gpbMsg";
            this.gpbMsg.TabStop = false;
            this.gpbMsg.Text = "Messages";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.gpbTreatment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbTreatment.Name = "gpbTreatment";
            this.gpbTreatment.TabStop = false;
            this.gpbTreatment.Text = "Treatment";
            this.pnlHistory.Controls.Add(this.groupBox3);
            this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHistory.Name = "pnlHistory";
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Controls.Add(this.tableLayoutPanel19);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.Size = new System.Drawing.Size(200, 30);
            // 
            // tabPage7: the treatment list beside the daily nursing instructions
            // 
            this.gbTreatment2.Controls.Add(this.tableLayoutPanel31);
            this.gbTreatment2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTreatment2.Name = "gbTreatment2";
            this.gbTreatment2.TabStop = false;
            this.gbTreatment2.Text = "5.  Treatment";
            this.tableLayoutPanel31.ColumnCount = 1;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel30, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel32, 0, 2);
            this.tableLayoutPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.RowCount = 3;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            this.panel4.Controls.Add(this.g32);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.g32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g32.Name = "g32";
            this.g32.TabIndex = 0;
            this.tabNursingCpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNursingCpanel.Name = "tabNursingCpanel";
        }

        /// <summary>
        /// Puts a control into a cell of a table panel, filling it, under its name and caption.
        /// </summary>
        private void put(TableLayoutPanel t, Control c, string name, string text, int col, int row)
        {
            c.Name = name;
            // A null caption leaves Text as it is, which the calls use for combo boxes, date
            // pickers and grids; an empty string still clears it.
            if (text != null)
            {
                c.Text = text;
            }
            // Filling the cell lets the column shares set the control's width, and the 1-pixel
            // margin below keeps neighbours apart.
            c.Dock = System.Windows.Forms.DockStyle.Fill;
            c.Margin = new System.Windows.Forms.Padding(1);
            t.Controls.Add(c, col, row);
        }

        /// <summary>
        /// Gives a table panel its columns (percent shares) and rows (heights, 0 for a share of
        /// what is left), filling its parent.
        /// </summary>
        private void grid(TableLayoutPanel t, string name, float[] cols, float[] rows)
        {
            t.Name = name;
            t.Dock = System.Windows.Forms.DockStyle.Fill;
            t.Margin = new System.Windows.Forms.Padding(0);
            // Styles are appended and never cleared, so a panel given a grid twice would keep its
            // old styles ahead of the new ones; that is why Part7 clears a panel's styles before
            // calling it.
            t.ColumnCount = cols.Length;
            // Column shares are relative: in a panel with {30F, 70F}, the second column gets 70%
            // of the width.
            foreach (float w in cols)
            {
                t.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, w));
            }
            t.RowCount = rows.Length;
            foreach (float h in rows)
            {
                // Every zero height becomes a 100% row, so such rows split evenly what the fixed
                // rows leave: with {22, 24, 24, 24, 0, 24}, the fifth row takes all but 118
                // pixels.
                t.RowStyles.Add(h > 0 ? new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, h)
                    : new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            }
        }

        /// <summary>
        /// The pages that the code half reads: the service request (lab tests, radiology, minor
        /// procedures, other tests, a doctor's referral and surgery, each a panel whose Text is
        /// its request type and whose Tag its request id, 0 for a new one), the previous
        /// consultations with their details, the documents, and the lab entries and nursing care.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // tabPage3: the service request
            // 
            this.tabPage3.Controls.Add(this.tabMain4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Text = "Service Request";
            this.tabPage3.UseVisualStyleBackColor = true;
            grid(this.tabMain4, "tabMain4", new float[] { 34F, 33F, 33F }, new float[] { 56F, 0F, 0F, 0F, 32F });
            this.tabMain4.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tabMain4.Controls.Add(this.gpbLab4, 0, 1);
            this.tabMain4.Controls.Add(this.gpbSvc42, 1, 1);
            this.tabMain4.Controls.Add(this.gpbSvc43, 2, 1);
            this.tabMain4.Controls.Add(this.gpbSvc44, 1, 2);
            this.tabMain4.Controls.Add(this.gpbRef45, 2, 2);
            this.tabMain4.Controls.Add(this.gpb46, 1, 3);
            this.tabMain4.Controls.Add(this.tabSvcReqCpanel, 0, 4);
            this.tabMain4.SetColumnSpan(this.tableLayoutPanel20, 3);
            this.tabMain4.SetColumnSpan(this.tabSvcReqCpanel, 3);
            this.tabMain4.SetRowSpan(this.gpbLab4, 3);
            // the patient, date and department of the request
            grid(this.tableLayoutPanel20, "tableLayoutPanel20", new float[] { 10F, 12F, 8F, 5F, 8F, 12F, 10F, 15F, 20F }, new float[] { 26F, 26F });
            put(this.tableLayoutPanel20, this.label102, "label102", "Patient#", 0, 0);
            put(this.tableLayoutPanel20, this.btnSearchPatientNo4, "btnSearchPatientNo4", "&Search", 2, 0);
            put(this.tableLayoutPanel20, this.button1, "button1", "?", 3, 0);
            put(this.tableLayoutPanel20, this.label80, "label80", "Date", 4, 0);
            put(this.tableLayoutPanel20, this.dtpDate4, "dtpDate4", null, 5, 0);
            put(this.tableLayoutPanel20, this.label74, "label74", "Department", 6, 0);
            put(this.tableLayoutPanel20, this.cmbCategory4, "cmbCategory4", null, 7, 0);
            put(this.tableLayoutPanel20, this.chkMyEntries2, "chkMyEntries2", "My Entries", 8, 0);
            put(this.tableLayoutPanel20, this.lblDetails4, "lblDetails4", "", 0, 1);
            this.tableLayoutPanel20.SetColumnSpan(this.lblDetails4, 9);
            this.txtPatientNo4.Tag = "0";
            this.lblDetails4.Tag = "O";
            this.tabMain4.Tag = "GENERAL MEDICINE";
            // lab tests: a group or single tests, ticked or picked, gather into the request
            grid(this.gpbLab4, "gpbLab4", new float[] { 30F, 70F }, new float[] { 24F, 26F, 26F, 0F, 0F, 26F, 52F, 26F, 26F });
            put(this.gpbLab4, this.label8, "label8", "LAB", 0, 0);
            put(this.gpbLab4, this.label5, "label5", "Test Group", 0, 1);
            put(this.gpbLab4, this.cmbTestGroup4, "cmbTestGroup4", null, 1, 1);
            put(this.gpbLab4, this.label9, "label9", "Test Name", 0, 2);
            put(this.gpbLab4, this.cmbTestName4, "cmbTestName4", null, 1, 2);
            put(this.gpbLab4, this.gb1, "gb1", "Group Tests", 0, 3);
            put(this.gpbLab4, this.gb2, "gb2", "Single Tests", 0, 4);
            put(this.gpbLab4, this.label11, "label11", "Request", 0, 5);
            put(this.gpbLab4, this.txtRequest4, "txtRequest4", "", 0, 6);
            put(this.gpbLab4, this.txtRemarks4, "txtRemarks4", "Remarks", 0, 7);
            put(this.gpbLab4, this.label95, "label95", "Date", 0, 8);
            put(this.gpbLab4, this.dtpLabDate4, "dtpLabDate4", null, 1, 8);
            this.gpbLab4.SetColumnSpan(this.label8, 2);
            this.gpbLab4.SetColumnSpan(this.gb1, 2);
            this.gpbLab4.SetColumnSpan(this.gb2, 2);
            this.gpbLab4.SetColumnSpan(this.txtRequest4, 2);
            this.gpbLab4.SetColumnSpan(this.txtRemarks4, 2);
            this.gpbLab4.Tag = "0";
            this.gpbLab4.Text = "LAB";
            this.gb1.Controls.Add(this.chkGroupTest);
            this.gb2.Controls.Add(this.chkSingleTest);
            this.chkGroupTest.CheckOnClick = true;
            this.chkGroupTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkGroupTest.Name = "chkGroupTest";
            this.chkSingleTest.CheckOnClick = true;
            this.chkSingleTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSingleTest.Name = "chkSingleTest";
            this.txtRequest4.Multiline = true;
            // radiology, minor procedures and other tests: a service, its sub-services and the request
            TableLayoutPanel[] svc = { this.gpbSvc42, this.gpbSvc43, this.gpbSvc44 };
            string[] svcType = { "RADIOLOGY", "MINOR PROCEDURES", "OTHER TESTS" };
            Label[] svcCaption = { this.label13, this.label14, this.label15 };
            Label[] svcLabel = { this.label21, this.label24, this.label27 };
            ComboBox[] svcService = { this.cmbService42, this.cmbService43, this.cmbService44 };
            Label[] subLabel = { this.label20, this.label23, this.label26 };
            ComboBox[] svcSub = { this.cmbSubService42, this.cmbSubService43, this.cmbSubService44 };
            Label[] reqLabel = { this.label7, this.label22, this.label25 };
            TextBox[] svcRequest = { this.txtRequest42, this.txtRequest43, this.txtRequest44 };
            TextBox[] svcRemarks = { this.txtRemarks42, this.txtRemarks43, this.txtRemarks44 };
            Label[] dateLabel = { this.label96, this.label97, this.label98 };
            DateTimePicker[] svcDate = { this.dtpSvcDate42, this.dtpSvcDate43, this.dtpSvcDate44 };
            string[] labelNames = { "label13", "label21", "label20", "label96", "label7", "label14", "label24", "label23", "label97", "label22",
                "label15", "label27", "label26", "label98", "label25" };
            for (int i = 0; i < 3; i++)
            {
                string n = (42 + i).ToString();
                grid(svc[i], "gpbSvc" + n, new float[] { 30F, 70F }, new float[] { 22F, 24F, 24F, 24F, 0F, 24F });
                put(svc[i], svcCaption[i], labelNames[5 * i], svcType[i], 0, 0);
                put(svc[i], svcLabel[i], labelNames[5 * i + 1], "Service", 0, 1);
                put(svc[i], svcService[i], "cmbService" + n, null, 1, 1);
                put(svc[i], subLabel[i], labelNames[5 * i + 2], "Sub Service", 0, 2);
                put(svc[i], svcSub[i], "cmbSubService" + n, null, 1, 2);
                put(svc[i], dateLabel[i], labelNames[5 * i + 3], "Date", 0, 3);
                put(svc[i], svcDate[i], "dtpSvcDate" + n, null, 1, 3);
                put(svc[i], reqLabel[i], labelNames[5 * i + 4], "Request", 0, 4);
                put(svc[i], svcRequest[i], "txtRequest" + n, "", 1, 4);
                put(svc[i], svcRemarks[i], "txtRemarks" + n, "Remarks", 1, 5);
                svc[i].SetColumnSpan(svcCaption[i], 2);
                svcRequest[i].Multiline = true;
                svc[i].Tag = "0";
                svc[i].Text = svcType[i];
                svcService[i].SelectedIndexChanged += new System.EventHandler(this.cmbService2_SelectedIndexChanged);
                svcSub[i].SelectedIndexChanged += new System.EventHandler(this.cmbSubService2_SelectedIndexChanged);
                svcRequest[i].Leave += new System.EventHandler(this.txtRequest2_Leave);
                svcRemarks[i].Enter += new System.EventHandler(this.txtRemarks1_Enter);
                svcRemarks[i].Leave += new System.EventHandler(this.txtRemarks2_Leave);
            }
            // the referral to a doctor: date, doctor (the fee or free revisit shows beside), request
            grid(this.gpbRef45, "gpbRef45", new float[] { 30F, 70F }, new float[] { 22F, 24F, 24F, 24F, 0F, 24F });
            put(this.gpbRef45, this.label75, "label75", "Refer to Doctor", 0, 0);
            put(this.gpbRef45, this.label33, "label33", "Date", 0, 1);
            put(this.gpbRef45, this.dtpDate45, "dtpDate45", null, 1, 1);
            put(this.gpbRef45, this.label34, "label34", "Doctor", 0, 2);
            put(this.gpbRef45, this.cmbDoctor45, "cmbDoctor45", null, 1, 2);
            put(this.gpbRef45, this.btnSearch45, "btnSearch45", "Fee", 0, 3);
            put(this.gpbRef45, this.lblFeeMsg45, "lblFeeMsg45", "", 1, 3);
            put(this.gpbRef45, this.label32, "label32", "Request", 0, 4);
            put(this.gpbRef45, this.txtRequest45, "txtRequest45", "", 1, 4);
            put(this.gpbRef45, this.chkEmergency45, "chkEmergency45", "Emergency", 1, 5);
            this.gpbRef45.SetColumnSpan(this.label75, 2);
            this.gpbRef45.Tag = "0";
            this.gpbRef45.Text = "DOCTOR";
            this.lblFeeMsg45.ReadOnly = true;
            this.txtRequest45.Multiline = true;
            this.cmbDoctor45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // surgery: the surgery, its anaesthesia, request, date and emergency
            grid(this.gpb46, "gpb46", new float[] { 30F, 70F }, new float[] { 22F, 24F, 24F, 0F, 24F, 24F });
            put(this.gpb46, this.label19, "label19", "Surgery", 0, 0);
            put(this.gpb46, this.label30, "label30", "Surgery Name", 0, 1);
            put(this.gpb46, this.cmbService46, "cmbService46", null, 1, 1);
            put(this.gpb46, this.label29, "label29", "Anaesthesia", 0, 2);
            put(this.gpb46, this.cmbSubService46, "cmbSubService46", null, 1, 2);
            put(this.gpb46, this.label28, "label28", "Request", 0, 3);
            put(this.gpb46, this.txtRequest46, "txtRequest46", "", 1, 3);
            put(this.gpb46, this.txtRemarks46, "txtRemarks46", "Remarks", 1, 4);
            put(this.gpb46, this.label76, "label76", "Date", 0, 5);
            put(this.gpb46, this.dtpDate46, "dtpDate46", null, 1, 5);
            put(this.gpb46, this.chkEmergency46, "chkEmergency46", "Emergency", 0, 4);
            this.gpb46.SetColumnSpan(this.label19, 2);
            this.gpb46.Tag = "0";
            this.gpb46.Text = "SURGERY";
            this.txtRequest46.Multiline = true;
        }

        /// <summary>
        /// The previous consultations, documents, lab and nursing care pages, the request page's
        /// buttons, the main page's boxes that no part configures, the controls that nothing uses
        /// (laid out, with no job), and each handler that the code has and no part wires.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // tabSvcReqCpanel: the request page's buttons and the links to the other desks
            // 
            grid(this.tabSvcReqCpanel, "tabSvcReqCpanel", new float[] { 10F, 14F, 10F, 12F, 8F, 46F }, new float[] { 30F });
            put(this.tabSvcReqCpanel, this.btnRequest4, "btnRequest4", "OK..", 0, 0);
            put(this.tabSvcReqCpanel, this.btnExtraRequest, "btnExtraRequest", "Ext. Service Request", 1, 0);
            put(this.tabSvcReqCpanel, this.button5, "button5", "Home", 2, 0);
            put(this.tabSvcReqCpanel, this.button8, "button8", "Nursing Room", 3, 0);
            put(this.tabSvcReqCpanel, this.btnClose, "btnClose", "Close", 4, 0);
            put(this.tabSvcReqCpanel, this.lblHelp3, "lblHelp3", "Tick tests or pick services, then click OK..", 5, 0);
            this.btnRequest4.Click += new System.EventHandler(this.btnAddRequest4_Click);
            this.btnExtraRequest.Click += new System.EventHandler(this.btnExtraRequest_Click);
            this.button5.Click += new System.EventHandler(this.btnHome2_Click);
            this.button8.Click += new System.EventHandler(this.btnNursingRoom_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnSearchPatientNo4.Click += new System.EventHandler(this.btnSearch_Click);
            this.button1.Click += new System.EventHandler(this.btnHelpRegn_Click);
            this.cmbTestGroup4.SelectedIndexChanged += new System.EventHandler(this.cmbTestGroup_SelectedIndexChanged);
            this.cmbTestName4.SelectedIndexChanged += new System.EventHandler(this.cmbTestGroup_SelectedIndexChanged);
            this.chkGroupTest.SelectedIndexChanged += new System.EventHandler(this.chkGroupTest_SelectedIndexChanged);
            this.chkSingleTest.SelectedIndexChanged += new System.EventHandler(this.chkGroupTest_SelectedIndexChanged);
            this.txtRequest4.Leave += new System.EventHandler(this.txtRemarks1_Leave);
            this.txtRemarks4.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.txtRemarks4.Leave += new System.EventHandler(this.txtRemarks1_Leave);
            this.txtRequest46.Leave += new System.EventHandler(this.txtRequest2_Leave);
            this.txtRemarks46.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.txtRemarks46.Leave += new System.EventHandler(this.txtRemarks2_Leave);
            this.chkMyEntries2.CheckedChanged += new System.EventHandler(this.cmbService2_SelectedIndexChanged);
            this.cmbDoctor45.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDoctor2_KeyPress);
            this.cmbDoctor45.SelectedIndexChanged += new System.EventHandler(this.cmbDoctor2_SelectedIndexChanged);
            this.dtpDate45.ValueChanged += new System.EventHandler(this.dtpVisitDate2_ValueChanged);
            // 
            // tabPage5: the previous consultations of the patient, the one clicked in detail
            // 
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Text = "Previous Consultations";
            this.tabPage5.UseVisualStyleBackColor = true;
            grid(this.tabMain5, "tabMain5", new float[] { 45F, 55F }, new float[] { 56F, 20F, 44F, 20F, 44F, 20F, 44F, 20F, 90F, 0F });
            this.tabMain5.Controls.Add(this.tableLayoutPanel10, 0, 0);
            put(this.tabMain5, this.g31, "g31", null, 0, 1);
            put(this.tabMain5, this.label38, "label38", "Complaint", 1, 1);
            put(this.tabMain5, this.txtComplaint2, "txtComplaint2", "", 1, 2);
            put(this.tabMain5, this.label16, "label16", "Diagnosis", 1, 3);
            put(this.tabMain5, this.txtDiagnos2, "txtDiagnos2", "", 1, 4);
            put(this.tabMain5, this.lblFindings2, "lblFindings2", "Clinical Findings", 1, 5);
            put(this.tabMain5, this.txtFindings2, "txtFindings2", "", 1, 6);
            put(this.tabMain5, this.lblVitals2, "lblVitals2", "Vitals", 1, 7);
            this.tabMain5.Controls.Add(this.tabVitals2, 1, 8);
            this.tabMain5.Controls.Add(this.tabMain52, 1, 9);
            this.tabMain5.SetColumnSpan(this.tableLayoutPanel10, 2);
            this.tabMain5.SetRowSpan(this.g31, 9);
            this.txtComplaint2.Multiline = true;
            this.txtDiagnos2.Multiline = true;
            this.txtFindings2.Multiline = true;
            grid(this.tableLayoutPanel10, "tableLayoutPanel10", new float[] { 7F, 14F, 5F, 10F, 4F, 10F, 7F, 5F, 10F, 6F, 9F, 13F }, new float[] { 27F, 27F });
            put(this.tableLayoutPanel10, this.label42, "label42", "Doctor", 0, 0);
            put(this.tableLayoutPanel10, this.cmbDoctor5, "cmbDoctor5", null, 1, 0);
            put(this.tableLayoutPanel10, this.label17, "label17", "From", 2, 0);
            put(this.tableLayoutPanel10, this.dtpFrom5, "dtpFrom5", null, 3, 0);
            put(this.tableLayoutPanel10, this.label31, "label31", "To", 4, 0);
            put(this.tableLayoutPanel10, this.dtpTo5, "dtpTo5", null, 5, 0);
            put(this.tableLayoutPanel10, this.lblToDate, "lblToDate", "Months", 6, 0);
            put(this.tableLayoutPanel10, this.txtPrevFrom5, "txtPrevFrom5", "3", 7, 0);
            put(this.tableLayoutPanel10, this.btnSearch5, "btnSearch5", "Refresh List", 8, 0);
            put(this.tableLayoutPanel10, this.button4, "button4", "Help", 9, 0);
            put(this.tableLayoutPanel10, this.button3, "button3", "Documents", 10, 0);
            put(this.tableLayoutPanel10, this.picPhoto5, "picPhoto5", null, 11, 0);
            put(this.tableLayoutPanel10, this.lblDetails5, "lblDetails5", "", 0, 1);
            put(this.tableLayoutPanel10, this.chkShowAddressInDrPage, "chkShowAddressInDrPage", "Address", 6, 1);
            put(this.tableLayoutPanel10, this.chkDoctorDeskMsg, "chkDoctorDeskMsg", "Desk Msg", 7, 1);
            put(this.tableLayoutPanel10, this.chkDoctorDeskMrNo, "chkDoctorDeskMrNo", "MR#", 9, 1);
            put(this.tableLayoutPanel10, this.lnkPrev, "lnkPrev", "Help?", 10, 1);
            this.tableLayoutPanel10.SetColumnSpan(this.lblDetails5, 6);
            this.tableLayoutPanel10.SetColumnSpan(this.chkDoctorDeskMsg, 2);
            this.tableLayoutPanel10.SetRowSpan(this.picPhoto5, 2);
            this.picPhoto5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cmbDoctor5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.button4.Click += new System.EventHandler(this.btnHelp_Click_1);
            this.button3.Click += new System.EventHandler(this.btnPhoto_Click);
            this.lnkPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.txtPrevFrom5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTockenNo_KeyPress);
            this.txtPrevFrom5.Leave += new System.EventHandler(this.txtPrevFrom5_Leave);
            this.g31.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g31_CellClick);
            this.g31.KeyUp += new System.Windows.Forms.KeyEventHandler(this.g31_KeyUp);
            this.g31.RowHeadersVisible = false;
            this.txtComplaint2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComplaint2_KeyPress);
            this.txtDiagnos2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiagnos2_KeyPress);
            this.txtFindings2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFinding2_KeyPress);
            this.txtHistory2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHistory2_KeyPress);
            // the vitals of the clicked consultation: temperature to SpO2, the signs and the systems
            grid(this.tabVitals2, "tabVitals2", new float[] { 11F, 11F, 11F, 11F, 11F, 11F, 11F, 11F, 12F }, new float[] { 22F, 22F, 22F, 22F });
            Label[] vitalLabel = { this.label57, this.label58, this.label59, this.label60, this.label61, this.label62, this.label63, this.label64,
                this.label65, this.label66, this.label67, this.label68, this.label69, this.label70, this.label71, this.label72, this.label73 };
            TextBox[] vitalBox = { this.txtTempr2, this.txtPulse2, this.txtResp2, this.txtBpL2, this.txtSpo22, this.txtSpo2w2, this.txtPaler2,
                this.txtIctus2, this.txtClenby2, this.txtCynosis2, this.txtLyron2, this.txtEduce2, this.txtCvs2, this.txtPs2, this.txtCnf2, this.txtPa2, this.txtOthers2 };
            string[] vitalBoxName = { "txtTempr2", "txtPulse2", "txtResp2", "txtBpL2", "txtSpo22", "txtSpo2w2", "txtPaler2", "txtIctus2", "txtClenby2",
                "txtCynosis2", "txtLyron2", "txtEduce2", "txtCvs2", "txtPs2", "txtCnf2", "txtPa2", "txtOthers2" };
            string[] vitalCaption = { "Temp", "Pulse", "Resp", "BP", "SpO2", "SpO2 W", "P", "I", "CL", "Cy", "L", "E", "CVS", "RS", "CNS", "PA", "Others" };
            for (int i = 0; i < vitalBox.Length; i++)
            {
                put(this.tabVitals2, vitalLabel[i], "label" + (57 + i), vitalCaption[i], i % 9, 2 * (i / 9));
                put(this.tabVitals2, vitalBox[i], vitalBoxName[i], "", i % 9, 2 * (i / 9) + 1);
                vitalBox[i].ReadOnly = true;
            }
            this.tabVitals2.Tag = "0";
            // the clicked consultation's prescriptions, eye findings and nursing instructions
            grid(this.tabMain52, "tabMain52", new float[] { 100F }, new float[] { 20F, 0F, 20F, 100F, 20F, 0F });
            put(this.tabMain52, this.label81, "label81", "Treatment", 0, 0);
            put(this.tabMain52, this.gTr52, "gTr52", null, 0, 1);
            put(this.tabMain52, this.lblEye53, "lblEye53", "Eye Findings", 0, 2);
            put(this.tabMain52, this.gEye53, "gEye53", null, 0, 3);
            put(this.tabMain52, this.lbl54, "lbl54", "Nursing Instructions", 0, 4);
            put(this.tabMain52, this.g54, "g54", null, 0, 5);
            this.gTr52.RowHeadersVisible = false;
            this.g54.RowHeadersVisible = false;
            // 
            // tabPage6: the documents (case sheets, test results) attached to the consultations
            // 
            this.tabPage6.Controls.Add(this.tabMain6);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Text = "Case Sheet/Test Result";
            this.tabPage6.UseVisualStyleBackColor = true;
            grid(this.tabMain6, "tabMain6", new float[] { 50F, 50F }, new float[] { 30F, 26F, 0F });
            this.tabMain6.Controls.Add(this.tableLayoutPanel6, 0, 0);
            put(this.tabMain6, this.gpbScanPanel, "gpbScanPanel", "[Click Browse.., finally Click OK]", 0, 1);
            put(this.tabMain6, this.linkLabel2, "linkLabel2", "Hospital Settings", 1, 1);
            put(this.tabMain6, this.g6, "g6", null, 0, 2);
            put(this.tabMain6, this.picPhoto6, "picPhoto6", null, 1, 2);
            this.tabMain6.SetColumnSpan(this.tableLayoutPanel6, 2);
            grid(this.tableLayoutPanel6, "tableLayoutPanel6", new float[] { 7F, 7F, 5F, 12F, 4F, 5F, 25F, 8F, 6F, 6F, 8F, 7F }, new float[] { 28F });
            put(this.tableLayoutPanel6, this.optImage, "optImage", "Image", 0, 0);
            put(this.tableLayoutPanel6, this.optDocument6, "optDocument6", "PDF", 1, 0);
            put(this.tableLayoutPanel6, this.label39, "label39", "Type", 2, 0);
            put(this.tableLayoutPanel6, this.cmbImageType6, "cmbImageType6", null, 3, 0);
            put(this.tableLayoutPanel6, this.label40, "label40", "S#", 4, 0);
            put(this.tableLayoutPanel6, this.txtSl6, "txtSl6", "", 5, 0);
            put(this.tableLayoutPanel6, this.txtDocumentFile6, "txtDocumentFile6", "<File Name>", 6, 0);
            put(this.tableLayoutPanel6, this.btnBrowse6, "btnBrowse6", "Browse..", 7, 0);
            put(this.tableLayoutPanel6, this.btnAddImage6, "btnAddImage6", "OK", 8, 0);
            put(this.tableLayoutPanel6, this.btnClearImage6, "btnClearImage6", "Clear", 9, 0);
            put(this.tableLayoutPanel6, this.chkRemoveDoc6, "chkRemoveDoc6", "Remove", 10, 0);
            put(this.tableLayoutPanel6, this.btnHelp6, "btnHelp6", "Help", 11, 0);
            this.optImage.Checked = true;
            this.btnAddImage6.Enabled = false;
            this.chkRemoveDoc6.Enabled = false;
            this.g6.AllowUserToAddRows = true;
            this.g6.RowHeadersVisible = false;
            this.picPhoto6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBrowse6.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnAddImage6.Click += new System.EventHandler(this.btnAddImage6_Click);
            this.btnClearImage6.Click += new System.EventHandler(this.btnClearImage_Click);
            this.chkRemoveDoc6.CheckedChanged += new System.EventHandler(this.chkRemoveDocument_CheckedChanged);
            this.btnHelp6.Click += new System.EventHandler(this.btnHelp00_Click);
            this.txtSl6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSl6_KeyPress);
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.g6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g7_CellClick);
            this.g6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.g7_KeyUp);
            // 
            // tabPage9: the lab entries with the clicked one's tests, and the nursing care
            // 
            this.tabPage9.Controls.Add(this.g72);
            this.tabPage9.Controls.Add(this.g71);
            this.tabPage9.Controls.Add(this.g62);
            this.tabPage9.Controls.Add(this.g61);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Text = "Lab Tests/Nursing Care";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.g72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g72.Name = "g72";
            this.g72.RowHeadersVisible = false;
            this.g71.Dock = System.Windows.Forms.DockStyle.Top;
            this.g71.Name = "g71";
            this.g71.RowHeadersVisible = false;
            this.g71.Size = new System.Drawing.Size(1000, 200);
            this.g71.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g71_CellClick);
            this.g62.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g62.Name = "g62";
            this.g62.Size = new System.Drawing.Size(1000, 120);
            this.g61.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g61.Name = "g61";
            this.g61.Size = new System.Drawing.Size(1000, 120);
            // 
            // the main page's boxes that no part configures
            // 
            this.lblPatientNo.Text = "Patient#";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory.Text = "Department";
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.lblAllergy.Name = "lblAllergy";
            this.lblAllergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAllergy.Text = "Allergy";
            this.txtAllergy.Name = "txtAllergy";
            this.txtAllergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNursingInstruction.Name = "lblNursingInstruction";
            this.lblNursingInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNursingInstruction.Text = "Instruction/Medicine";
            this.lblCourse3.Name = "lblCourse3";
            this.lblCourse3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse3.Text = "Course";
            this.lblDays3.Name = "lblDays3";
            this.lblDays3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDays3.Text = "Days";
            this.txtDays3.Name = "txtDays3";
            this.txtDays3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRepeat3.Name = "chkRepeat3";
            this.chkRepeat3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRepeat3.Text = "Repeat";
            this.txtRemarksMed3.Name = "txtRemarksMed3";
            this.txtRemarksMed3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g33.Name = "g33";
            this.tabNursingMain3.SetColumnSpan(this.g33, 6);
            this.tabNursingMain3.SetColumnSpan(this.tabNursingCpanel, 6);
            // 
            // the controls that nothing uses, laid out with no job: the desks' links on the side
            // panels, the rest under the treatment page's history
            // 
            grid(this.tableLayoutPanel21, "tableLayoutPanel21", new float[] { 50F, 50F }, new float[] { 0F, 0F, 0F, 0F });
            LinkLabel[] desks = { this.lnkLab, this.lnkRadiology, this.lnkOtherTest, this.lnkProc, this.lnkPharma, this.lnkOtherDept, this.lnkSvcReq, this.lnkDropBox };
            string[] deskNames = { "lnkLab", "lnkRadiology", "lnkOtherTest", "lnkProc", "lnkPharma", "lnkOtherDept", "lnkSvcReq", "lnkDropBox" };
            string[] deskCaptions = { "Lab", "Radiology", "Other Test", "Procedure", "Pharmacy", "Other Dept", "Service Req", "Drop Box" };
            for (int i = 0; i < desks.Length; i++)
            {
                put(this.tableLayoutPanel21, desks[i], deskNames[i], deskCaptions[i], i % 2, i / 2);
            }
            grid(this.tableLayoutPanel47, "tableLayoutPanel47", new float[] { 50F, 50F }, new float[] { 0F, 0F, 0F, 0F });
            LinkLabel[] desks2 = { this.lnkLab2, this.lnkRadiology2, this.lnkOtherTest2, this.lnkProc2, this.lnkPharma2, this.lnkOtherDept2, this.lnkSvcReq2 };
            for (int i = 0; i < desks2.Length; i++)
            {
                put(this.tableLayoutPanel47, desks2[i], deskNames[i] + "2", deskCaptions[i], i % 2, i / 2);
            }
            grid(this.tableLayoutPanel19, "tableLayoutPanel19", new float[] { 10F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 10F }, new float[] { 24F, 24F });
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel19.Height = 50;
            Control[] spare = { this.button2, this.textBox1, this.textBox2, this.comboBox1, this.comboBox2, this.checkBox1, this.checkBox2,
                this.textBox3, this.textBox4, this.comboBox3, this.textBox5, this.comboBox4, this.textBox6, this.textBox7, this.label2, this.label18,
                this.label77, this.label78, this.label79 };
            for (int i = 0; i < spare.Length; i++)
            {
                this.tableLayoutPanel19.Controls.Add(spare[i], i % 10, i / 10);
            }
            this.lblIpHelp6.Name = "lblIpHelp6";
            this.tabMain6.Controls.Add(this.lblIpHelp6);
            // 
            // the progress timer, and the worker that reports its ticks to the main window's bar
            // 
            this.timer1.Interval = 200;
            this.timer1.Tag = "0";
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
        }
    }
}
