namespace Welsaren
{
    partial class DischargeSummary
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblBookingMsg = new System.Windows.Forms.Label();
            this.txtLabInv = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Doctor = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAdmittedDate = new System.Windows.Forms.Label();
            this.lblAdmittedBy = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFinalDiagnosis = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dtpFollowDate = new Welsaren.DateTextPicker();
            this.dtpDischargeDate = new Welsaren.DateTextPicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTreatment = new System.Windows.Forms.TextBox();
            this.cmbDoctor3 = new System.Windows.Forms.ComboBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblDemand = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnPdf = new System.Windows.Forms.Button();
            this.txtRadiologyInv = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.gpbMain = new System.Windows.Forms.GroupBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSearchIpNo = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblHistory = new System.Windows.Forms.Label();
            this.txtHistory = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblPatientDetails = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.lblTreatment = new System.Windows.Forms.Label();
            this.lblDiagnosis = new System.Windows.Forms.Label();
            this.txtDiagnos2 = new System.Windows.Forms.TextBox();
            this.txtFinding2 = new System.Windows.Forms.TextBox();
            this.lblFindings = new System.Windows.Forms.Label();
            this.lblComplaint = new System.Windows.Forms.Label();
            this.txtComplaint2 = new System.Windows.Forms.TextBox();
            this.lblAdmissionSheet = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.txtAdvice = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDisSymptoms = new System.Windows.Forms.TextBox();
            this.lblDisSymptoms = new System.Windows.Forms.Label();
            this.txtOthers = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtDisConsultations = new System.Windows.Forms.TextBox();
            this.lblDisConsultations = new System.Windows.Forms.Label();
            this.txtDisProcedures = new System.Windows.Forms.TextBox();
            this.lblDisProcedures = new System.Windows.Forms.Label();
            this.txtDisDiagnosis = new System.Windows.Forms.TextBox();
            this.lblDisDiagnosis = new System.Windows.Forms.Label();
            this.txtDisMedications = new System.Windows.Forms.TextBox();
            this.lblDisMedications = new System.Windows.Forms.Label();
            this.txtDisConditions = new System.Windows.Forms.TextBox();
            this.lblDisConditions = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtDisConsultations1 = new System.Windows.Forms.TextBox();
            this.txtDisProcedures1 = new System.Windows.Forms.TextBox();
            this.txtDisDiagnosis1 = new System.Windows.Forms.TextBox();
            this.txtRadiologyInv1 = new System.Windows.Forms.TextBox();
            this.txtAdvice1 = new System.Windows.Forms.TextBox();
            this.txtDisMedications1 = new System.Windows.Forms.TextBox();
            this.txtDisConditions1 = new System.Windows.Forms.TextBox();
            this.txtOthers1 = new System.Windows.Forms.TextBox();
            this.txtDisSymptoms1 = new System.Windows.Forms.TextBox();
            this.txtTreatment1 = new System.Windows.Forms.TextBox();
            this.txtLabInv1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.g31 = new System.Windows.Forms.DataGridView();
            this.dtpDateTo = new Welsaren.DateTextPicker();
            this.dtpDateFrom = new Welsaren.DateTextPicker();
            this.btnExcel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gpbCare2 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtBpL = new System.Windows.Forms.TextBox();
            this.txtResp = new System.Windows.Forms.TextBox();
            this.txtSpo2 = new System.Windows.Forms.TextBox();
            this.txtTempr = new System.Windows.Forms.TextBox();
            this.txtSlNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtPulse = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.g21 = new System.Windows.Forms.DataGridView();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.btnNursingCareRemove = new System.Windows.Forms.Button();
            this.btnNursingCareClear = new System.Windows.Forms.Button();
            this.btnNursingCareEdit = new System.Windows.Forms.Button();
            this.btnX = new System.Windows.Forms.Button();
            this.btnNursingHelp = new System.Windows.Forms.Button();
            this.btnNursingCareAdd = new System.Windows.Forms.Button();
            this.txtRemarks6 = new System.Windows.Forms.TextBox();
            this.lblClose = new System.Windows.Forms.Label();
            this.btnClose4 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.nudAdmissionTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.optVaccated = new System.Windows.Forms.RadioButton();
            this.optCleaning = new System.Windows.Forms.RadioButton();
            this.txtSurgeryDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSpo2w = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtExtra2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtExtra = new System.Windows.Forms.TextBox();
            this.gpbCare21 = new System.Windows.Forms.GroupBox();
            this.txtRemarks7 = new System.Windows.Forms.TextBox();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbRoute = new System.Windows.Forms.ComboBox();
            this.txtDose = new System.Windows.Forms.TextBox();
            this.txtMedicine = new System.Windows.Forms.TextBox();
            this.txtTime2 = new System.Windows.Forms.TextBox();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSlNo2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBpH = new System.Windows.Forms.TextBox();
            this.lvwMedicine = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.btnRemarksAdd = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lvwDose = new System.Windows.Forms.ListView();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cmbDoctor2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.g333 = new System.Windows.Forms.DataGridView();
            this.g62 = new System.Windows.Forms.DataGridView();
            this.g61 = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.optBp2 = new System.Windows.Forms.RadioButton();
            this.optSpO2w = new System.Windows.Forms.RadioButton();
            this.optSpO2 = new System.Windows.Forms.RadioButton();
            this.optBp1 = new System.Windows.Forms.RadioButton();
            this.optResp = new System.Windows.Forms.RadioButton();
            this.optPulse = new System.Windows.Forms.RadioButton();
            this.optTempr = new System.Windows.Forms.RadioButton();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.btnGraph = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lblMeasurment = new System.Windows.Forms.Label();
            this.gpbLink = new System.Windows.Forms.GroupBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.txtAllergy = new System.Windows.Forms.TextBox();
            this.lblAllergy = new System.Windows.Forms.Label();
            this.lblPatientDetails2 = new System.Windows.Forms.Label();
            this.gpbCare3 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtDutyCaption = new System.Windows.Forms.TextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.btnHelp1 = new System.Windows.Forms.Button();
            this.btnOk2 = new System.Windows.Forms.Button();
            this.g7 = new System.Windows.Forms.DataGridView();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbEmployee4 = new System.Windows.Forms.ComboBox();
            this.txtRemarks1 = new System.Windows.Forms.TextBox();
            this.chkShowList = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // gpbMain
            this.gpbMain.Location = new System.Drawing.Point(6, 6);
            this.gpbMain.Name = "gpbMain";
            this.gpbMain.Size = new System.Drawing.Size(836, 81);
            this.gpbMain.Text = "Patient";
            this.gpbMain.Controls.Add(this.lblPatientNo);
            this.gpbMain.Controls.Add(this.txtPatientNo);
            this.gpbMain.Controls.Add(this.btnSearchPatientNo);
            this.gpbMain.Controls.Add(this.label18);
            this.gpbMain.Controls.Add(this.txtIpNo);
            this.gpbMain.Controls.Add(this.btnSearchIpNo);
            this.gpbMain.Controls.Add(this.lblPatientDetails);
            this.gpbMain.Controls.Add(this.lblAllergy);
            this.gpbMain.Controls.Add(this.txtAllergy);
            // lblPatientNo
            this.lblPatientNo.Location = new System.Drawing.Point(6, 20);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(100, 20);
            this.lblPatientNo.Text = "* Patient No";
            // txtPatientNo
            this.txtPatientNo.Location = new System.Drawing.Point(112, 20);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(120, 20);
            // btnSearchPatientNo
            this.btnSearchPatientNo.Location = new System.Drawing.Point(238, 20);
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Size = new System.Drawing.Size(75, 25);
            this.btnSearchPatientNo.Text = "...";
            // label18
            this.label18.Location = new System.Drawing.Point(319, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 20);
            this.label18.Text = "IP No";
            // txtIpNo
            this.txtIpNo.Location = new System.Drawing.Point(425, 20);
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Size = new System.Drawing.Size(120, 20);
            // btnSearchIpNo
            this.btnSearchIpNo.Location = new System.Drawing.Point(551, 20);
            this.btnSearchIpNo.Name = "btnSearchIpNo";
            this.btnSearchIpNo.Size = new System.Drawing.Size(75, 25);
            this.btnSearchIpNo.Text = "...";
            // lblPatientDetails
            this.lblPatientDetails.Location = new System.Drawing.Point(632, 20);
            this.lblPatientDetails.Name = "lblPatientDetails";
            this.lblPatientDetails.Size = new System.Drawing.Size(100, 20);
            // lblAllergy
            this.lblAllergy.Location = new System.Drawing.Point(6, 51);
            this.lblAllergy.Name = "lblAllergy";
            this.lblAllergy.Size = new System.Drawing.Size(100, 20);
            this.lblAllergy.Text = "Allergy";
            // txtAllergy
            this.txtAllergy.Location = new System.Drawing.Point(112, 51);
            this.txtAllergy.Name = "txtAllergy";
            this.txtAllergy.Size = new System.Drawing.Size(120, 20);
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(848, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(140, 120);
            this.groupBox2.Text = "Photo";
            this.groupBox2.Controls.Add(this.picPhoto);
            // picPhoto
            this.picPhoto.Location = new System.Drawing.Point(6, 20);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(90, 90);
            // gpbLink
            this.gpbLink.Location = new System.Drawing.Point(6, 132);
            this.gpbLink.Name = "gpbLink";
            this.gpbLink.Size = new System.Drawing.Size(988, 50);
            this.gpbLink.Text = "Reports";
            this.gpbLink.Controls.Add(this.lblHelp);
            // lblHelp
            this.lblHelp.Location = new System.Drawing.Point(600, 30);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(380, 20);
            this.lblHelp.Text = "";
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(6, 188);
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(988, 560);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage9);
            // tabPage1
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "IP Patients";
            this.tabPage1.AutoScroll = true;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox7);
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(970, 217);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtpDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbEmployee);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.chkShowList);
            this.groupBox1.Controls.Add(this.g1);
            // label5
            this.label5.Location = new System.Drawing.Point(6, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "Date";
            // dtpDate
            this.dtpDate.Location = new System.Drawing.Point(112, 20);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            // label1
            this.label1.Location = new System.Drawing.Point(228, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Doctor";
            // cmbEmployee
            this.cmbEmployee.Location = new System.Drawing.Point(334, 20);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(150, 21);
            // button5
            this.button5.Location = new System.Drawing.Point(490, 20);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.Text = "Search";
            // chkShowList
            this.chkShowList.Location = new System.Drawing.Point(571, 20);
            this.chkShowList.Name = "chkShowList";
            this.chkShowList.Size = new System.Drawing.Size(90, 20);
            this.chkShowList.Text = "Show List";
            // g1
            this.g1.Location = new System.Drawing.Point(6, 51);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(946, 150);
            this.g1.AllowUserToAddRows = true;
            // groupBox7
            this.groupBox7.Location = new System.Drawing.Point(6, 229);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(970, 78);
            this.groupBox7.Controls.Add(this.lblHistory);
            this.groupBox7.Controls.Add(this.txtHistory);
            // lblHistory
            this.lblHistory.Location = new System.Drawing.Point(6, 20);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new System.Drawing.Size(100, 20);
            this.lblHistory.Text = "History";
            // txtHistory
            this.txtHistory.Location = new System.Drawing.Point(112, 20);
            this.txtHistory.Name = "txtHistory";
            this.txtHistory.Size = new System.Drawing.Size(361, 48);
            this.txtHistory.Multiline = true;
            this.txtHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // tabPage4
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Consultations";
            this.tabPage4.AutoScroll = true;
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Controls.Add(this.groupBox11);
            this.tabPage4.Controls.Add(this.groupBox13);
            // groupBox11
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(970, 815);
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.dtpDateFrom);
            this.groupBox11.Controls.Add(this.dtpDateTo);
            this.groupBox11.Controls.Add(this.label13);
            this.groupBox11.Controls.Add(this.cmbDoctor2);
            this.groupBox11.Controls.Add(this.g31);
            this.groupBox11.Controls.Add(this.lblComplaint);
            this.groupBox11.Controls.Add(this.txtComplaint2);
            this.groupBox11.Controls.Add(this.lblFindings);
            this.groupBox11.Controls.Add(this.txtFinding2);
            this.groupBox11.Controls.Add(this.lblDiagnosis);
            this.groupBox11.Controls.Add(this.txtDiagnos2);
            this.groupBox11.Controls.Add(this.lblTreatment);
            this.groupBox11.Controls.Add(this.g4);
            this.groupBox11.Controls.Add(this.label24);
            this.groupBox11.Controls.Add(this.g61);
            this.groupBox11.Controls.Add(this.g62);
            // label8
            this.label8.Location = new System.Drawing.Point(6, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.Text = "From / To";
            // dtpDateFrom
            this.dtpDateFrom.Location = new System.Drawing.Point(112, 20);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new System.Drawing.Size(110, 20);
            // dtpDateTo
            this.dtpDateTo.Location = new System.Drawing.Point(228, 20);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(110, 20);
            // label13
            this.label13.Location = new System.Drawing.Point(344, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 20);
            this.label13.Text = "Doctor";
            // cmbDoctor2
            this.cmbDoctor2.Location = new System.Drawing.Point(450, 20);
            this.cmbDoctor2.Name = "cmbDoctor2";
            this.cmbDoctor2.Size = new System.Drawing.Size(150, 21);
            // g31
            this.g31.Location = new System.Drawing.Point(6, 47);
            this.g31.Name = "g31";
            this.g31.Size = new System.Drawing.Size(946, 150);
            this.g31.AllowUserToAddRows = true;
            // lblComplaint
            this.lblComplaint.Location = new System.Drawing.Point(6, 203);
            this.lblComplaint.Name = "lblComplaint";
            this.lblComplaint.Size = new System.Drawing.Size(100, 20);
            this.lblComplaint.Text = "Complaint";
            // txtComplaint2
            this.txtComplaint2.Location = new System.Drawing.Point(112, 203);
            this.txtComplaint2.Name = "txtComplaint2";
            this.txtComplaint2.Size = new System.Drawing.Size(361, 48);
            this.txtComplaint2.Multiline = true;
            this.txtComplaint2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblFindings
            this.lblFindings.Location = new System.Drawing.Point(479, 203);
            this.lblFindings.Name = "lblFindings";
            this.lblFindings.Size = new System.Drawing.Size(100, 20);
            this.lblFindings.Text = "Findings";
            // txtFinding2
            this.txtFinding2.Location = new System.Drawing.Point(585, 203);
            this.txtFinding2.Name = "txtFinding2";
            this.txtFinding2.Size = new System.Drawing.Size(361, 48);
            this.txtFinding2.Multiline = true;
            this.txtFinding2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDiagnosis
            this.lblDiagnosis.Location = new System.Drawing.Point(6, 257);
            this.lblDiagnosis.Name = "lblDiagnosis";
            this.lblDiagnosis.Size = new System.Drawing.Size(100, 20);
            this.lblDiagnosis.Text = "Diagnosis";
            // txtDiagnos2
            this.txtDiagnos2.Location = new System.Drawing.Point(112, 257);
            this.txtDiagnos2.Name = "txtDiagnos2";
            this.txtDiagnos2.Size = new System.Drawing.Size(361, 48);
            this.txtDiagnos2.Multiline = true;
            this.txtDiagnos2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblTreatment
            this.lblTreatment.Location = new System.Drawing.Point(479, 257);
            this.lblTreatment.Name = "lblTreatment";
            this.lblTreatment.Size = new System.Drawing.Size(100, 20);
            this.lblTreatment.Text = "Treatment";
            // g4
            this.g4.Location = new System.Drawing.Point(6, 311);
            this.g4.Name = "g4";
            this.g4.Size = new System.Drawing.Size(946, 150);
            this.g4.AllowUserToAddRows = true;
            // label24
            this.label24.Location = new System.Drawing.Point(6, 467);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 20);
            this.label24.Text = "Vitals / Drug Chart";
            // g61
            this.g61.Location = new System.Drawing.Point(6, 493);
            this.g61.Name = "g61";
            this.g61.Size = new System.Drawing.Size(946, 150);
            this.g61.AllowUserToAddRows = true;
            // g62
            this.g62.Location = new System.Drawing.Point(6, 649);
            this.g62.Name = "g62";
            this.g62.Size = new System.Drawing.Size(946, 150);
            this.g62.AllowUserToAddRows = true;
            // groupBox13
            this.groupBox13.Location = new System.Drawing.Point(6, 827);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(970, 212);
            this.groupBox13.Controls.Add(this.lblMeasurment);
            this.groupBox13.Controls.Add(this.g333);
            // lblMeasurment
            this.lblMeasurment.Location = new System.Drawing.Point(6, 20);
            this.lblMeasurment.Name = "lblMeasurment";
            this.lblMeasurment.Size = new System.Drawing.Size(100, 20);
            this.lblMeasurment.Text = "Instructions";
            // g333
            this.g333.Location = new System.Drawing.Point(6, 46);
            this.g333.Name = "g333";
            this.g333.Size = new System.Drawing.Size(946, 150);
            this.g333.AllowUserToAddRows = true;
            // tabPage5
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Admission";
            this.tabPage5.AutoScroll = true;
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Controls.Add(this.lblPatientDetails2);
            this.tabPage5.Controls.Add(this.lblAdmissionSheet);
            this.tabPage5.Controls.Add(this.g2);
            this.tabPage5.Controls.Add(this.groupBox8);
            // lblPatientDetails2
            this.lblPatientDetails2.Location = new System.Drawing.Point(6, 6);
            this.lblPatientDetails2.Name = "lblPatientDetails2";
            this.lblPatientDetails2.Size = new System.Drawing.Size(100, 20);
            // lblAdmissionSheet
            this.lblAdmissionSheet.Location = new System.Drawing.Point(112, 6);
            this.lblAdmissionSheet.Name = "lblAdmissionSheet";
            this.lblAdmissionSheet.Size = new System.Drawing.Size(100, 20);
            this.lblAdmissionSheet.Text = "Admission Sheet";
            // g2
            this.g2.Location = new System.Drawing.Point(6, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(958, 150);
            this.g2.AllowUserToAddRows = true;
            // groupBox8
            this.groupBox8.Location = new System.Drawing.Point(6, 188);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(970, 76);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.lblAdmittedDate);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.lblAdmittedBy);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Controls.Add(this.lblDemand);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.lblPaid);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.lblBalance);
            // label9
            this.label9.Location = new System.Drawing.Point(6, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.Text = "Admitted";
            // lblAdmittedDate
            this.lblAdmittedDate.Location = new System.Drawing.Point(112, 20);
            this.lblAdmittedDate.Name = "lblAdmittedDate";
            this.lblAdmittedDate.Size = new System.Drawing.Size(100, 20);
            // label6
            this.label6.Location = new System.Drawing.Point(218, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "Admitted By";
            // lblAdmittedBy
            this.lblAdmittedBy.Location = new System.Drawing.Point(324, 20);
            this.lblAdmittedBy.Name = "lblAdmittedBy";
            this.lblAdmittedBy.Size = new System.Drawing.Size(100, 20);
            // label17
            this.label17.Location = new System.Drawing.Point(430, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 20);
            this.label17.Text = "Demand";
            // lblDemand
            this.lblDemand.Location = new System.Drawing.Point(536, 20);
            this.lblDemand.Name = "lblDemand";
            this.lblDemand.Size = new System.Drawing.Size(100, 20);
            // label20
            this.label20.Location = new System.Drawing.Point(642, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 20);
            this.label20.Text = "Paid";
            // lblPaid
            this.lblPaid.Location = new System.Drawing.Point(748, 20);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(100, 20);
            // label23
            this.label23.Location = new System.Drawing.Point(854, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 20);
            this.label23.Text = "Balance";
            // lblBalance
            this.lblBalance.Location = new System.Drawing.Point(6, 46);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(100, 20);
            // tabPage7
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Discharge Summary";
            this.tabPage7.AutoScroll = true;
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Controls.Add(this.groupBox4);
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Controls.Add(this.groupBox6);
            // groupBox4
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(970, 213);
            this.groupBox4.Text = "Discharge";
            this.groupBox4.Controls.Add(this.Doctor);
            this.groupBox4.Controls.Add(this.cmbDoctor3);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.dtpDischargeDate);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.nudAdmissionTime);
            this.groupBox4.Controls.Add(this.lblStatus);
            this.groupBox4.Controls.Add(this.cmbStatus);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.dtpFollowDate);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtSurgeryDate);
            this.groupBox4.Controls.Add(this.groupBox14);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtFinalDiagnosis);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtRemarks1);
            this.groupBox4.Controls.Add(this.lblBookingMsg);
            // Doctor
            this.Doctor.Location = new System.Drawing.Point(6, 20);
            this.Doctor.Name = "Doctor";
            this.Doctor.Size = new System.Drawing.Size(100, 20);
            this.Doctor.Text = "Doctor";
            // cmbDoctor3
            this.cmbDoctor3.Location = new System.Drawing.Point(112, 20);
            this.cmbDoctor3.Name = "cmbDoctor3";
            this.cmbDoctor3.Size = new System.Drawing.Size(150, 21);
            // label21
            this.label21.Location = new System.Drawing.Point(268, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 20);
            this.label21.Text = "Discharge Date";
            // dtpDischargeDate
            this.dtpDischargeDate.Location = new System.Drawing.Point(374, 20);
            this.dtpDischargeDate.Name = "dtpDischargeDate";
            this.dtpDischargeDate.Size = new System.Drawing.Size(110, 20);
            // label30
            this.label30.Location = new System.Drawing.Point(490, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 20);
            this.label30.Text = "Time (Hrs)";
            // nudAdmissionTime
            this.nudAdmissionTime.Location = new System.Drawing.Point(596, 20);
            this.nudAdmissionTime.Name = "nudAdmissionTime";
            this.nudAdmissionTime.Size = new System.Drawing.Size(50, 20);
            this.nudAdmissionTime.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // lblStatus
            this.lblStatus.Location = new System.Drawing.Point(652, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(100, 20);
            this.lblStatus.Text = "Status";
            // cmbStatus
            this.cmbStatus.Location = new System.Drawing.Point(758, 20);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(150, 21);
            // label4
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "Follow-up Date";
            // dtpFollowDate
            this.dtpFollowDate.Location = new System.Drawing.Point(112, 47);
            this.dtpFollowDate.Name = "dtpFollowDate";
            this.dtpFollowDate.Size = new System.Drawing.Size(110, 20);
            // label10
            this.label10.Location = new System.Drawing.Point(228, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.Text = "Surgery Date";
            // txtSurgeryDate
            this.txtSurgeryDate.Location = new System.Drawing.Point(334, 47);
            this.txtSurgeryDate.Name = "txtSurgeryDate";
            this.txtSurgeryDate.Size = new System.Drawing.Size(120, 20);
            // groupBox14
            this.groupBox14.Location = new System.Drawing.Point(6, 73);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(958, 50);
            this.groupBox14.Controls.Add(this.optVaccated);
            this.groupBox14.Controls.Add(this.optCleaning);
            // optVaccated
            this.optVaccated.Location = new System.Drawing.Point(6, 20);
            this.optVaccated.Name = "optVaccated";
            this.optVaccated.Size = new System.Drawing.Size(80, 20);
            this.optVaccated.Text = "Vaccated";
            // optCleaning
            this.optCleaning.Location = new System.Drawing.Point(92, 20);
            this.optCleaning.Name = "optCleaning";
            this.optCleaning.Size = new System.Drawing.Size(80, 20);
            this.optCleaning.Text = "Cleaning";
            // label11
            this.label11.Location = new System.Drawing.Point(6, 129);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.Text = "Final Diagnosis";
            // txtFinalDiagnosis
            this.txtFinalDiagnosis.Location = new System.Drawing.Point(112, 129);
            this.txtFinalDiagnosis.Name = "txtFinalDiagnosis";
            this.txtFinalDiagnosis.Size = new System.Drawing.Size(361, 48);
            this.txtFinalDiagnosis.Multiline = true;
            this.txtFinalDiagnosis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // label3
            this.label3.Location = new System.Drawing.Point(479, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Remarks";
            // txtRemarks1
            this.txtRemarks1.Location = new System.Drawing.Point(585, 129);
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(361, 48);
            this.txtRemarks1.Multiline = true;
            this.txtRemarks1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblBookingMsg
            this.lblBookingMsg.Location = new System.Drawing.Point(6, 183);
            this.lblBookingMsg.Name = "lblBookingMsg";
            this.lblBookingMsg.Size = new System.Drawing.Size(100, 20);
            // groupBox3
            this.groupBox3.Location = new System.Drawing.Point(6, 225);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(970, 186);
            this.groupBox3.Text = "Investigations and Treatment";
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtLabInv);
            this.groupBox3.Controls.Add(this.txtRadiologyInv);
            this.groupBox3.Controls.Add(this.txtTreatment);
            this.groupBox3.Controls.Add(this.lblDisSymptoms);
            this.groupBox3.Controls.Add(this.txtDisSymptoms);
            this.groupBox3.Controls.Add(this.lblDisDiagnosis);
            this.groupBox3.Controls.Add(this.txtDisDiagnosis);
            this.groupBox3.Controls.Add(this.lblDisProcedures);
            this.groupBox3.Controls.Add(this.txtDisProcedures);
            // label7
            this.label7.Location = new System.Drawing.Point(6, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.Text = "Lab Investigations";
            // txtLabInv
            this.txtLabInv.Location = new System.Drawing.Point(112, 20);
            this.txtLabInv.Name = "txtLabInv";
            this.txtLabInv.Size = new System.Drawing.Size(361, 48);
            this.txtLabInv.Multiline = true;
            this.txtLabInv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtRadiologyInv
            this.txtRadiologyInv.Location = new System.Drawing.Point(479, 20);
            this.txtRadiologyInv.Name = "txtRadiologyInv";
            this.txtRadiologyInv.Size = new System.Drawing.Size(361, 48);
            this.txtRadiologyInv.Multiline = true;
            this.txtRadiologyInv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtTreatment
            this.txtTreatment.Location = new System.Drawing.Point(6, 74);
            this.txtTreatment.Name = "txtTreatment";
            this.txtTreatment.Size = new System.Drawing.Size(361, 48);
            this.txtTreatment.Multiline = true;
            this.txtTreatment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDisSymptoms
            this.lblDisSymptoms.Location = new System.Drawing.Point(373, 74);
            this.lblDisSymptoms.Name = "lblDisSymptoms";
            this.lblDisSymptoms.Size = new System.Drawing.Size(100, 20);
            this.lblDisSymptoms.Text = "Clinical Findings";
            // txtDisSymptoms
            this.txtDisSymptoms.Location = new System.Drawing.Point(479, 74);
            this.txtDisSymptoms.Name = "txtDisSymptoms";
            this.txtDisSymptoms.Size = new System.Drawing.Size(361, 48);
            this.txtDisSymptoms.Multiline = true;
            this.txtDisSymptoms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDisDiagnosis
            this.lblDisDiagnosis.Location = new System.Drawing.Point(846, 74);
            this.lblDisDiagnosis.Name = "lblDisDiagnosis";
            this.lblDisDiagnosis.Size = new System.Drawing.Size(100, 20);
            this.lblDisDiagnosis.Text = "Diagnosis";
            // txtDisDiagnosis
            this.txtDisDiagnosis.Location = new System.Drawing.Point(6, 128);
            this.txtDisDiagnosis.Name = "txtDisDiagnosis";
            this.txtDisDiagnosis.Size = new System.Drawing.Size(361, 48);
            this.txtDisDiagnosis.Multiline = true;
            this.txtDisDiagnosis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDisProcedures
            this.lblDisProcedures.Location = new System.Drawing.Point(373, 128);
            this.lblDisProcedures.Name = "lblDisProcedures";
            this.lblDisProcedures.Size = new System.Drawing.Size(100, 20);
            this.lblDisProcedures.Text = "Procedures";
            // txtDisProcedures
            this.txtDisProcedures.Location = new System.Drawing.Point(479, 128);
            this.txtDisProcedures.Name = "txtDisProcedures";
            this.txtDisProcedures.Size = new System.Drawing.Size(361, 48);
            this.txtDisProcedures.Multiline = true;
            this.txtDisProcedures.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // groupBox6
            this.groupBox6.Location = new System.Drawing.Point(6, 417);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(970, 55);
            this.groupBox6.Controls.Add(this.btnAdd);
            this.groupBox6.Controls.Add(this.btnEdit);
            this.groupBox6.Controls.Add(this.btnRemove);
            this.groupBox6.Controls.Add(this.btnClear);
            this.groupBox6.Controls.Add(this.btnPdf);
            this.groupBox6.Controls.Add(this.btnExcel);
            this.groupBox6.Controls.Add(this.btnHelp);
            this.groupBox6.Controls.Add(this.btnClose);
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(6, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "&Add";
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(87, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 25);
            this.btnEdit.Text = "&Edit";
            // btnRemove
            this.btnRemove.Location = new System.Drawing.Point(168, 20);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 25);
            this.btnRemove.Text = "&Remove";
            // btnClear
            this.btnClear.Location = new System.Drawing.Point(249, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 25);
            this.btnClear.Text = "C&lear";
            // btnPdf
            this.btnPdf.Location = new System.Drawing.Point(330, 20);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(75, 25);
            this.btnPdf.Text = "&Pdf";
            // btnExcel
            this.btnExcel.Location = new System.Drawing.Point(411, 20);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 25);
            this.btnExcel.Text = "E&xcel";
            // btnHelp
            this.btnHelp.Location = new System.Drawing.Point(492, 20);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 25);
            this.btnHelp.Text = "Help";
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(573, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "&Close";
            // tabPage8
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "Discharge Details";
            this.tabPage8.AutoScroll = true;
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Controls.Add(this.groupBox5);
            this.tabPage8.Controls.Add(this.groupBox10);
            // groupBox5
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(970, 186);
            this.groupBox5.Text = "At Discharge";
            this.groupBox5.Controls.Add(this.lblDisConsultations);
            this.groupBox5.Controls.Add(this.txtDisConsultations);
            this.groupBox5.Controls.Add(this.lblRemarks);
            this.groupBox5.Controls.Add(this.txtOthers);
            this.groupBox5.Controls.Add(this.lblDisConditions);
            this.groupBox5.Controls.Add(this.txtDisConditions);
            this.groupBox5.Controls.Add(this.lblDisMedications);
            this.groupBox5.Controls.Add(this.txtDisMedications);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtAdvice);
            // lblDisConsultations
            this.lblDisConsultations.Location = new System.Drawing.Point(6, 20);
            this.lblDisConsultations.Name = "lblDisConsultations";
            this.lblDisConsultations.Size = new System.Drawing.Size(100, 20);
            this.lblDisConsultations.Text = "Consultations";
            // txtDisConsultations
            this.txtDisConsultations.Location = new System.Drawing.Point(112, 20);
            this.txtDisConsultations.Name = "txtDisConsultations";
            this.txtDisConsultations.Size = new System.Drawing.Size(361, 48);
            this.txtDisConsultations.Multiline = true;
            this.txtDisConsultations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblRemarks
            this.lblRemarks.Location = new System.Drawing.Point(479, 20);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(100, 20);
            this.lblRemarks.Text = "Others";
            // txtOthers
            this.txtOthers.Location = new System.Drawing.Point(585, 20);
            this.txtOthers.Name = "txtOthers";
            this.txtOthers.Size = new System.Drawing.Size(361, 48);
            this.txtOthers.Multiline = true;
            this.txtOthers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDisConditions
            this.lblDisConditions.Location = new System.Drawing.Point(6, 74);
            this.lblDisConditions.Name = "lblDisConditions";
            this.lblDisConditions.Size = new System.Drawing.Size(100, 20);
            this.lblDisConditions.Text = "Condition at Discharge";
            // txtDisConditions
            this.txtDisConditions.Location = new System.Drawing.Point(112, 74);
            this.txtDisConditions.Name = "txtDisConditions";
            this.txtDisConditions.Size = new System.Drawing.Size(361, 48);
            this.txtDisConditions.Multiline = true;
            this.txtDisConditions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // lblDisMedications
            this.lblDisMedications.Location = new System.Drawing.Point(479, 74);
            this.lblDisMedications.Name = "lblDisMedications";
            this.lblDisMedications.Size = new System.Drawing.Size(100, 20);
            this.lblDisMedications.Text = "Discharge Medications";
            // txtDisMedications
            this.txtDisMedications.Location = new System.Drawing.Point(585, 74);
            this.txtDisMedications.Name = "txtDisMedications";
            this.txtDisMedications.Size = new System.Drawing.Size(361, 48);
            this.txtDisMedications.Multiline = true;
            this.txtDisMedications.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // label12
            this.label12.Location = new System.Drawing.Point(6, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 20);
            this.label12.Text = "Advice on Discharge";
            // txtAdvice
            this.txtAdvice.Location = new System.Drawing.Point(112, 128);
            this.txtAdvice.Name = "txtAdvice";
            this.txtAdvice.Size = new System.Drawing.Size(361, 48);
            this.txtAdvice.Multiline = true;
            this.txtAdvice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // groupBox10
            this.groupBox10.Location = new System.Drawing.Point(6, 198);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(970, 348);
            this.groupBox10.Text = "Summary Text";
            this.groupBox10.Controls.Add(this.txtLabInv1);
            this.groupBox10.Controls.Add(this.txtRadiologyInv1);
            this.groupBox10.Controls.Add(this.txtTreatment1);
            this.groupBox10.Controls.Add(this.txtOthers1);
            this.groupBox10.Controls.Add(this.txtAdvice1);
            this.groupBox10.Controls.Add(this.txtDisSymptoms1);
            this.groupBox10.Controls.Add(this.txtDisDiagnosis1);
            this.groupBox10.Controls.Add(this.txtDisProcedures1);
            this.groupBox10.Controls.Add(this.txtDisConsultations1);
            this.groupBox10.Controls.Add(this.txtDisConditions1);
            this.groupBox10.Controls.Add(this.txtDisMedications1);
            // txtLabInv1
            this.txtLabInv1.Location = new System.Drawing.Point(6, 20);
            this.txtLabInv1.Name = "txtLabInv1";
            this.txtLabInv1.Size = new System.Drawing.Size(361, 48);
            this.txtLabInv1.Multiline = true;
            this.txtLabInv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtRadiologyInv1
            this.txtRadiologyInv1.Location = new System.Drawing.Point(373, 20);
            this.txtRadiologyInv1.Name = "txtRadiologyInv1";
            this.txtRadiologyInv1.Size = new System.Drawing.Size(361, 48);
            this.txtRadiologyInv1.Multiline = true;
            this.txtRadiologyInv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtTreatment1
            this.txtTreatment1.Location = new System.Drawing.Point(6, 74);
            this.txtTreatment1.Name = "txtTreatment1";
            this.txtTreatment1.Size = new System.Drawing.Size(361, 48);
            this.txtTreatment1.Multiline = true;
            this.txtTreatment1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtOthers1
            this.txtOthers1.Location = new System.Drawing.Point(373, 74);
            this.txtOthers1.Name = "txtOthers1";
            this.txtOthers1.Size = new System.Drawing.Size(361, 48);
            this.txtOthers1.Multiline = true;
            this.txtOthers1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtAdvice1
            this.txtAdvice1.Location = new System.Drawing.Point(6, 128);
            this.txtAdvice1.Name = "txtAdvice1";
            this.txtAdvice1.Size = new System.Drawing.Size(361, 48);
            this.txtAdvice1.Multiline = true;
            this.txtAdvice1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisSymptoms1
            this.txtDisSymptoms1.Location = new System.Drawing.Point(373, 128);
            this.txtDisSymptoms1.Name = "txtDisSymptoms1";
            this.txtDisSymptoms1.Size = new System.Drawing.Size(361, 48);
            this.txtDisSymptoms1.Multiline = true;
            this.txtDisSymptoms1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisDiagnosis1
            this.txtDisDiagnosis1.Location = new System.Drawing.Point(6, 182);
            this.txtDisDiagnosis1.Name = "txtDisDiagnosis1";
            this.txtDisDiagnosis1.Size = new System.Drawing.Size(361, 48);
            this.txtDisDiagnosis1.Multiline = true;
            this.txtDisDiagnosis1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisProcedures1
            this.txtDisProcedures1.Location = new System.Drawing.Point(373, 182);
            this.txtDisProcedures1.Name = "txtDisProcedures1";
            this.txtDisProcedures1.Size = new System.Drawing.Size(361, 48);
            this.txtDisProcedures1.Multiline = true;
            this.txtDisProcedures1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisConsultations1
            this.txtDisConsultations1.Location = new System.Drawing.Point(6, 236);
            this.txtDisConsultations1.Name = "txtDisConsultations1";
            this.txtDisConsultations1.Size = new System.Drawing.Size(361, 48);
            this.txtDisConsultations1.Multiline = true;
            this.txtDisConsultations1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisConditions1
            this.txtDisConditions1.Location = new System.Drawing.Point(373, 236);
            this.txtDisConditions1.Name = "txtDisConditions1";
            this.txtDisConditions1.Size = new System.Drawing.Size(361, 48);
            this.txtDisConditions1.Multiline = true;
            this.txtDisConditions1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // txtDisMedications1
            this.txtDisMedications1.Location = new System.Drawing.Point(6, 290);
            this.txtDisMedications1.Name = "txtDisMedications1";
            this.txtDisMedications1.Size = new System.Drawing.Size(361, 48);
            this.txtDisMedications1.Multiline = true;
            this.txtDisMedications1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // tabPage2
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Nursing Care";
            this.tabPage2.AutoScroll = true;
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.gpbCare3);
            this.tabPage2.Controls.Add(this.gpbCare2);
            this.tabPage2.Controls.Add(this.gpbCare21);
            this.tabPage2.Controls.Add(this.groupBox12);
            // gpbCare3
            this.gpbCare3.Location = new System.Drawing.Point(6, 6);
            this.gpbCare3.Name = "gpbCare3";
            this.gpbCare3.Size = new System.Drawing.Size(970, 50);
            this.gpbCare3.Controls.Add(this.label25);
            this.gpbCare3.Controls.Add(this.txtDutyCaption);
            // label25
            this.label25.Location = new System.Drawing.Point(6, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 20);
            this.label25.Text = "Duty";
            // txtDutyCaption
            this.txtDutyCaption.Location = new System.Drawing.Point(112, 20);
            this.txtDutyCaption.Name = "txtDutyCaption";
            this.txtDutyCaption.Size = new System.Drawing.Size(120, 20);
            // gpbCare2
            this.gpbCare2.Location = new System.Drawing.Point(6, 62);
            this.gpbCare2.Name = "gpbCare2";
            this.gpbCare2.Size = new System.Drawing.Size(970, 264);
            this.gpbCare2.Text = "Vitals";
            this.gpbCare2.Controls.Add(this.label41);
            this.gpbCare2.Controls.Add(this.txtSlNo);
            this.gpbCare2.Controls.Add(this.lblTime);
            this.gpbCare2.Controls.Add(this.txtTime);
            this.gpbCare2.Controls.Add(this.label45);
            this.gpbCare2.Controls.Add(this.txtTempr);
            this.gpbCare2.Controls.Add(this.label47);
            this.gpbCare2.Controls.Add(this.txtPulse);
            this.gpbCare2.Controls.Add(this.label48);
            this.gpbCare2.Controls.Add(this.txtResp);
            this.gpbCare2.Controls.Add(this.label49);
            this.gpbCare2.Controls.Add(this.txtBpH);
            this.gpbCare2.Controls.Add(this.label50);
            this.gpbCare2.Controls.Add(this.txtBpL);
            this.gpbCare2.Controls.Add(this.label15);
            this.gpbCare2.Controls.Add(this.txtSpo2);
            this.gpbCare2.Controls.Add(this.label16);
            this.gpbCare2.Controls.Add(this.txtSpo2w);
            this.gpbCare2.Controls.Add(this.label19);
            this.gpbCare2.Controls.Add(this.txtExtra);
            this.gpbCare2.Controls.Add(this.label22);
            this.gpbCare2.Controls.Add(this.txtExtra2);
            this.gpbCare2.Controls.Add(this.txtRemarks6);
            this.gpbCare2.Controls.Add(this.g21);
            // label41
            this.label41.Location = new System.Drawing.Point(6, 20);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 20);
            this.label41.Text = "S#";
            // txtSlNo
            this.txtSlNo.Location = new System.Drawing.Point(112, 20);
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.Size = new System.Drawing.Size(120, 20);
            // lblTime
            this.lblTime.Location = new System.Drawing.Point(238, 20);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(100, 20);
            this.lblTime.Text = "Time";
            // txtTime
            this.txtTime.Location = new System.Drawing.Point(344, 20);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(120, 20);
            this.txtTime.Text = "0";
            // label45
            this.label45.Location = new System.Drawing.Point(470, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(100, 20);
            this.label45.Text = "Temp";
            // txtTempr
            this.txtTempr.Location = new System.Drawing.Point(576, 20);
            this.txtTempr.Name = "txtTempr";
            this.txtTempr.Size = new System.Drawing.Size(120, 20);
            // label47
            this.label47.Location = new System.Drawing.Point(702, 20);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 20);
            this.label47.Text = "Pulse";
            // txtPulse
            this.txtPulse.Location = new System.Drawing.Point(808, 20);
            this.txtPulse.Name = "txtPulse";
            this.txtPulse.Size = new System.Drawing.Size(120, 20);
            // label48
            this.label48.Location = new System.Drawing.Point(6, 46);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(100, 20);
            this.label48.Text = "Resp";
            // txtResp
            this.txtResp.Location = new System.Drawing.Point(112, 46);
            this.txtResp.Name = "txtResp";
            this.txtResp.Size = new System.Drawing.Size(120, 20);
            // label49
            this.label49.Location = new System.Drawing.Point(238, 46);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(100, 20);
            this.label49.Text = "BP High";
            // txtBpH
            this.txtBpH.Location = new System.Drawing.Point(344, 46);
            this.txtBpH.Name = "txtBpH";
            this.txtBpH.Size = new System.Drawing.Size(120, 20);
            // label50
            this.label50.Location = new System.Drawing.Point(470, 46);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(100, 20);
            this.label50.Text = "BP Low";
            // txtBpL
            this.txtBpL.Location = new System.Drawing.Point(576, 46);
            this.txtBpL.Name = "txtBpL";
            this.txtBpL.Size = new System.Drawing.Size(120, 20);
            // label15
            this.label15.Location = new System.Drawing.Point(702, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 20);
            this.label15.Text = "SpO2";
            // txtSpo2
            this.txtSpo2.Location = new System.Drawing.Point(808, 46);
            this.txtSpo2.Name = "txtSpo2";
            this.txtSpo2.Size = new System.Drawing.Size(120, 20);
            // label16
            this.label16.Location = new System.Drawing.Point(6, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 20);
            this.label16.Text = "SpO2 w";
            // txtSpo2w
            this.txtSpo2w.Location = new System.Drawing.Point(112, 72);
            this.txtSpo2w.Name = "txtSpo2w";
            this.txtSpo2w.Size = new System.Drawing.Size(120, 20);
            // label19
            this.label19.Location = new System.Drawing.Point(238, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 20);
            this.label19.Text = "Extra";
            // txtExtra
            this.txtExtra.Location = new System.Drawing.Point(344, 72);
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Size = new System.Drawing.Size(120, 20);
            // label22
            this.label22.Location = new System.Drawing.Point(470, 72);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 20);
            this.label22.Text = "Extra 2";
            // txtExtra2
            this.txtExtra2.Location = new System.Drawing.Point(576, 72);
            this.txtExtra2.Name = "txtExtra2";
            this.txtExtra2.Size = new System.Drawing.Size(120, 20);
            // txtRemarks6
            this.txtRemarks6.Location = new System.Drawing.Point(702, 72);
            this.txtRemarks6.Name = "txtRemarks6";
            this.txtRemarks6.Size = new System.Drawing.Size(120, 20);
            // g21
            this.g21.Location = new System.Drawing.Point(6, 98);
            this.g21.Name = "g21";
            this.g21.Size = new System.Drawing.Size(946, 150);
            this.g21.AllowUserToAddRows = true;
            // gpbCare21
            this.gpbCare21.Location = new System.Drawing.Point(6, 332);
            this.gpbCare21.Name = "gpbCare21";
            this.gpbCare21.Size = new System.Drawing.Size(970, 348);
            this.gpbCare21.Text = "Drug Chart";
            this.gpbCare21.Controls.Add(this.label32);
            this.gpbCare21.Controls.Add(this.txtSlNo2);
            this.gpbCare21.Controls.Add(this.lblTime2);
            this.gpbCare21.Controls.Add(this.txtTime2);
            this.gpbCare21.Controls.Add(this.label33);
            this.gpbCare21.Controls.Add(this.txtMedicine);
            this.gpbCare21.Controls.Add(this.label34);
            this.gpbCare21.Controls.Add(this.txtDose);
            this.gpbCare21.Controls.Add(this.cmbRoute);
            this.gpbCare21.Controls.Add(this.txtRemarks7);
            this.gpbCare21.Controls.Add(this.lvwMedicine);
            this.gpbCare21.Controls.Add(this.lvwDose);
            this.gpbCare21.Controls.Add(this.g22);
            // label32
            this.label32.Location = new System.Drawing.Point(6, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 20);
            this.label32.Text = "S#";
            // txtSlNo2
            this.txtSlNo2.Location = new System.Drawing.Point(112, 20);
            this.txtSlNo2.Name = "txtSlNo2";
            this.txtSlNo2.Size = new System.Drawing.Size(120, 20);
            // lblTime2
            this.lblTime2.Location = new System.Drawing.Point(238, 20);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(100, 20);
            this.lblTime2.Text = "Time";
            // txtTime2
            this.txtTime2.Location = new System.Drawing.Point(344, 20);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(120, 20);
            this.txtTime2.Text = "0";
            // label33
            this.label33.Location = new System.Drawing.Point(470, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 20);
            this.label33.Text = "Medicine";
            // txtMedicine
            this.txtMedicine.Location = new System.Drawing.Point(576, 20);
            this.txtMedicine.Name = "txtMedicine";
            this.txtMedicine.Size = new System.Drawing.Size(120, 20);
            // label34
            this.label34.Location = new System.Drawing.Point(702, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 20);
            this.label34.Text = "Dose";
            // txtDose
            this.txtDose.Location = new System.Drawing.Point(808, 20);
            this.txtDose.Name = "txtDose";
            this.txtDose.Size = new System.Drawing.Size(120, 20);
            // cmbRoute
            this.cmbRoute.Location = new System.Drawing.Point(6, 46);
            this.cmbRoute.Name = "cmbRoute";
            this.cmbRoute.Size = new System.Drawing.Size(150, 21);
            // txtRemarks7
            this.txtRemarks7.Location = new System.Drawing.Point(162, 46);
            this.txtRemarks7.Name = "txtRemarks7";
            this.txtRemarks7.Size = new System.Drawing.Size(120, 20);
            // lvwMedicine
            this.lvwMedicine.Location = new System.Drawing.Point(288, 46);
            this.lvwMedicine.Name = "lvwMedicine";
            this.lvwMedicine.Size = new System.Drawing.Size(200, 130);
            this.lvwMedicine.View = System.Windows.Forms.View.Details;
            // lvwDose
            this.lvwDose.Location = new System.Drawing.Point(808, 46);
            this.lvwDose.Name = "lvwDose";
            this.lvwDose.Size = new System.Drawing.Size(120, 130);
            this.lvwDose.View = System.Windows.Forms.View.Details;
            // g22
            this.g22.Location = new System.Drawing.Point(6, 182);
            this.g22.Name = "g22";
            this.g22.Size = new System.Drawing.Size(946, 150);
            this.g22.AllowUserToAddRows = true;
            // groupBox12
            this.groupBox12.Location = new System.Drawing.Point(6, 686);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(970, 55);
            this.groupBox12.Text = "";
            this.groupBox12.Controls.Add(this.btnNursingCareAdd);
            this.groupBox12.Controls.Add(this.btnNursingCareEdit);
            this.groupBox12.Controls.Add(this.btnNursingCareRemove);
            this.groupBox12.Controls.Add(this.btnNursingCareClear);
            this.groupBox12.Controls.Add(this.btnX);
            this.groupBox12.Controls.Add(this.btnNursingHelp);
            this.groupBox12.Controls.Add(this.btnClose4);
            this.groupBox12.Controls.Add(this.lblClose);
            this.groupBox12.Controls.Add(this.linkLabel1);
            // btnNursingCareAdd
            this.btnNursingCareAdd.Location = new System.Drawing.Point(6, 20);
            this.btnNursingCareAdd.Name = "btnNursingCareAdd";
            this.btnNursingCareAdd.Size = new System.Drawing.Size(75, 25);
            this.btnNursingCareAdd.Text = "&Add";
            // btnNursingCareEdit
            this.btnNursingCareEdit.Location = new System.Drawing.Point(87, 20);
            this.btnNursingCareEdit.Name = "btnNursingCareEdit";
            this.btnNursingCareEdit.Size = new System.Drawing.Size(75, 25);
            this.btnNursingCareEdit.Text = "&Edit";
            // btnNursingCareRemove
            this.btnNursingCareRemove.Location = new System.Drawing.Point(168, 20);
            this.btnNursingCareRemove.Name = "btnNursingCareRemove";
            this.btnNursingCareRemove.Size = new System.Drawing.Size(75, 25);
            this.btnNursingCareRemove.Text = "&Remove";
            // btnNursingCareClear
            this.btnNursingCareClear.Location = new System.Drawing.Point(249, 20);
            this.btnNursingCareClear.Name = "btnNursingCareClear";
            this.btnNursingCareClear.Size = new System.Drawing.Size(75, 25);
            this.btnNursingCareClear.Text = "C&lear";
            // btnX
            this.btnX.Location = new System.Drawing.Point(330, 20);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(75, 25);
            this.btnX.Text = "X";
            // btnNursingHelp
            this.btnNursingHelp.Location = new System.Drawing.Point(411, 20);
            this.btnNursingHelp.Name = "btnNursingHelp";
            this.btnNursingHelp.Size = new System.Drawing.Size(75, 25);
            this.btnNursingHelp.Text = "Help";
            // btnClose4
            this.btnClose4.Location = new System.Drawing.Point(492, 20);
            this.btnClose4.Name = "btnClose4";
            this.btnClose4.Size = new System.Drawing.Size(75, 25);
            this.btnClose4.Text = "&Close";
            // lblClose
            this.lblClose.Location = new System.Drawing.Point(573, 20);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(100, 20);
            this.lblClose.Text = "";
            // linkLabel1
            this.linkLabel1.Location = new System.Drawing.Point(679, 20);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(70, 20);
            this.linkLabel1.Text = "Help ?";
            // tabPage3
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Remarks";
            this.tabPage3.AutoScroll = true;
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.Add(this.groupBox15);
            // groupBox15
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(970, 78);
            this.groupBox15.Controls.Add(this.txtRemarks2);
            this.groupBox15.Controls.Add(this.btnRemarksAdd);
            this.groupBox15.Controls.Add(this.linkLabel2);
            this.groupBox15.Controls.Add(this.button2);
            this.groupBox15.Controls.Add(this.button3);
            // txtRemarks2
            this.txtRemarks2.Location = new System.Drawing.Point(6, 20);
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(300, 48);
            this.txtRemarks2.Multiline = true;
            this.txtRemarks2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // btnRemarksAdd
            this.btnRemarksAdd.Location = new System.Drawing.Point(312, 20);
            this.btnRemarksAdd.Name = "btnRemarksAdd";
            this.btnRemarksAdd.Size = new System.Drawing.Size(75, 25);
            this.btnRemarksAdd.Text = "Add";
            // linkLabel2
            this.linkLabel2.Location = new System.Drawing.Point(393, 20);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(70, 20);
            this.linkLabel2.Text = "Help ?";
            // button2
            this.button2.Location = new System.Drawing.Point(469, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "Up";
            // button3
            this.button3.Location = new System.Drawing.Point(550, 20);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.Text = "Down";
            // tabPage6
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Graph";
            this.tabPage6.AutoScroll = true;
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Controls.Add(this.groupBox9);
            this.tabPage6.Controls.Add(this.pictureBox1);
            this.tabPage6.Controls.Add(this.label26);
            // groupBox9
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(970, 55);
            this.groupBox9.Text = "Graph of";
            this.groupBox9.Controls.Add(this.optTempr);
            this.groupBox9.Controls.Add(this.optPulse);
            this.groupBox9.Controls.Add(this.optResp);
            this.groupBox9.Controls.Add(this.optBp1);
            this.groupBox9.Controls.Add(this.optBp2);
            this.groupBox9.Controls.Add(this.optSpO2);
            this.groupBox9.Controls.Add(this.optSpO2w);
            this.groupBox9.Controls.Add(this.txtScale);
            this.groupBox9.Controls.Add(this.btnGraph);
            this.groupBox9.Controls.Add(this.button4);
            // optTempr
            this.optTempr.Location = new System.Drawing.Point(6, 20);
            this.optTempr.Name = "optTempr";
            this.optTempr.Size = new System.Drawing.Size(80, 20);
            this.optTempr.Text = "Temp";
            // optPulse
            this.optPulse.Location = new System.Drawing.Point(92, 20);
            this.optPulse.Name = "optPulse";
            this.optPulse.Size = new System.Drawing.Size(80, 20);
            this.optPulse.Text = "Pulse";
            // optResp
            this.optResp.Location = new System.Drawing.Point(178, 20);
            this.optResp.Name = "optResp";
            this.optResp.Size = new System.Drawing.Size(80, 20);
            this.optResp.Text = "Resp";
            // optBp1
            this.optBp1.Location = new System.Drawing.Point(264, 20);
            this.optBp1.Name = "optBp1";
            this.optBp1.Size = new System.Drawing.Size(80, 20);
            this.optBp1.Text = "BP High";
            // optBp2
            this.optBp2.Location = new System.Drawing.Point(350, 20);
            this.optBp2.Name = "optBp2";
            this.optBp2.Size = new System.Drawing.Size(80, 20);
            this.optBp2.Text = "BP Low";
            // optSpO2
            this.optSpO2.Location = new System.Drawing.Point(436, 20);
            this.optSpO2.Name = "optSpO2";
            this.optSpO2.Size = new System.Drawing.Size(80, 20);
            this.optSpO2.Text = "SpO2";
            // optSpO2w
            this.optSpO2w.Location = new System.Drawing.Point(522, 20);
            this.optSpO2w.Name = "optSpO2w";
            this.optSpO2w.Size = new System.Drawing.Size(80, 20);
            this.optSpO2w.Text = "SpO2 w";
            // txtScale
            this.txtScale.Location = new System.Drawing.Point(608, 20);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(120, 20);
            // btnGraph
            this.btnGraph.Location = new System.Drawing.Point(734, 20);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(75, 25);
            this.btnGraph.Text = "&Graph";
            // button4
            this.button4.Location = new System.Drawing.Point(815, 20);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 25);
            this.button4.Text = "&Close";
            // pictureBox1
            this.pictureBox1.Location = new System.Drawing.Point(6, 67);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(800, 400);
            // label26
            this.label26.Location = new System.Drawing.Point(812, 67);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 20);
            this.label26.Text = "";
            // tabPage9
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "Staff Vs Patients";
            this.tabPage9.AutoScroll = true;
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Controls.Add(this.groupBox17);
            this.tabPage9.Controls.Add(this.g7);
            this.tabPage9.Controls.Add(this.groupBox16);
            // groupBox17
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(970, 51);
            this.groupBox17.Text = "Assign IP Patients";
            this.groupBox17.Controls.Add(this.label2);
            this.groupBox17.Controls.Add(this.cmbEmployee4);
            // label2
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Employee";
            // cmbEmployee4
            this.cmbEmployee4.Location = new System.Drawing.Point(112, 20);
            this.cmbEmployee4.Name = "cmbEmployee4";
            this.cmbEmployee4.Size = new System.Drawing.Size(150, 21);
            // g7
            this.g7.Location = new System.Drawing.Point(6, 63);
            this.g7.Name = "g7";
            this.g7.Size = new System.Drawing.Size(958, 150);
            this.g7.AllowUserToAddRows = true;
            // groupBox16
            this.groupBox16.Location = new System.Drawing.Point(6, 219);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(970, 55);
            this.groupBox16.Controls.Add(this.btnOk2);
            this.groupBox16.Controls.Add(this.btnHelp1);
            this.groupBox16.Controls.Add(this.btnClose1);
            // btnOk2
            this.btnOk2.Location = new System.Drawing.Point(6, 20);
            this.btnOk2.Name = "btnOk2";
            this.btnOk2.Size = new System.Drawing.Size(75, 25);
            this.btnOk2.Text = "&OK";
            // btnHelp1
            this.btnHelp1.Location = new System.Drawing.Point(87, 20);
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.Size = new System.Drawing.Size(75, 25);
            this.btnHelp1.Text = "Help";
            // btnClose1
            this.btnClose1.Location = new System.Drawing.Point(168, 20);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(75, 25);
            this.btnClose1.Text = "&Close";
            // events
            this.Load += new System.EventHandler(this.AdvanceBooking_Load);
            this.btnSearchPatientNo.Click += new System.EventHandler(this.btnSearchPatientNo_Click);
            this.txtDisConsultations1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtDisProcedures1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtDisDiagnosis1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtRadiologyInv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtAdvice1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtDisMedications1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtDisConditions1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtOthers1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtDisSymptoms1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtTreatment1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.txtLabInv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabInv1_KeyUp);
            this.cmbEmployee.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g31.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g31_CellClick);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            this.btnNursingCareAdd.Click += new System.EventHandler(this.btnNursingCareAdd_Click);
            this.btnNursingCareEdit.Click += new System.EventHandler(this.btnNursingCareAdd_Click);
            this.btnRemarksAdd.Click += new System.EventHandler(this.btnNursingCareAdd_Click);
            this.btnNursingCareClear.Click += new System.EventHandler(this.btnNursingCareClear_Click);
            this.btnNursingCareRemove.Click += new System.EventHandler(this.btnRemoveNursingCare_Click);
            this.g21.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g21_CellClick);
            this.g22.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g22_CellClick);
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            this.txtTime.Enter += new System.EventHandler(this.txtTime_Enter);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            this.btnSearchIpNo.Click += new System.EventHandler(this.btnSearchIpNo_Click);
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.txtTime2.Enter += new System.EventHandler(this.txtTime2_Enter);
            this.txtTime2.Leave += new System.EventHandler(this.txtTime2_Leave);
            this.txtTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime2_KeyPress);
            this.txtMedicine.Enter += new System.EventHandler(this.txtMedicine_Enter);
            this.txtMedicine.TextChanged += new System.EventHandler(this.txtMedicine_TextChanged);
            this.txtMedicine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMedicine_KeyPress);
            this.lvwMedicine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwMedicine_KeyPress);
            this.lvwMedicine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwMedicine_MouseClick);
            this.lvwMedicine.Leave += new System.EventHandler(this.lvwMedicine_Leave);
            this.lblTime.Click += new System.EventHandler(this.lblTime_Click);
            this.txtRemarks6.Enter += new System.EventHandler(this.txtRemarks6_Enter);
            this.txtRemarks6.Leave += new System.EventHandler(this.txtRemarks6_Leave);
            this.txtDose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDose_KeyPress);
            this.lvwDose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDose_KeyPress);
            this.lvwDose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDose_MouseClick);
            this.cmbDoctor2.SelectedIndexChanged += new System.EventHandler(this.cmbDoctor3_SelectedIndexChanged);
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            this.txtScale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScale_KeyPress);
            this.txtScale.Leave += new System.EventHandler(this.txtScale_Leave);
            this.txtExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExtra_KeyPress);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.btnNursingHelp.Click += new System.EventHandler(this.btnNursingHelp_Click);
            this.cmbEmployee4.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee4_SelectedIndexChanged);
            this.btnOk2.Click += new System.EventHandler(this.btnOk2_Click);
            this.g7.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g7_EditingControlShowing);
            this.g7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.g7_KeyPress);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose4.Click += new System.EventHandler(this.btnClose_Click);
            // DischargeSummary
            this.ClientSize = new System.Drawing.Size(1000, 756);
            this.Controls.Add(this.gpbMain);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gpbLink);
            this.Controls.Add(this.tabControl1);
            this.Name = "DischargeSummary";
            this.Text = "Discharge Summary";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
