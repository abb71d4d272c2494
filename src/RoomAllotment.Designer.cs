namespace Welsaren
{
    partial class RoomAllotment
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grpFee = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblPatientNo0 = new System.Windows.Forms.Label();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.btnSearchIpNo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpAdmissionDate = new Welsaren.DateTextPicker();
            this.label29 = new System.Windows.Forms.Label();
            this.nudAdmissionTime = new System.Windows.Forms.NumericUpDown();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.Doctor = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.lblPatient0 = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblDob = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblGuardian = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblRelation = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblRegDate = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblAlloted = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.btnVisualSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRoomCategory = new System.Windows.Forms.ComboBox();
            this.btnCheckStatus = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbRoomNo = new System.Windows.Forms.ComboBox();
            this.lblRoomCapacity = new System.Windows.Forms.Label();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.cmbBedNo = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpFromDate = new Welsaren.DateTextPicker();
            this.label9 = new System.Windows.Forms.Label();
            this.nudFromTime = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpToDate = new Welsaren.DateTextPicker();
            this.label8 = new System.Windows.Forms.Label();
            this.nudToTime = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBookingDate = new Welsaren.DateTextPicker();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpLastVacatedDate = new Welsaren.DateTextPicker();
            this.dtpNextAllottedDate = new Welsaren.DateTextPicker();
            this.label31 = new System.Windows.Forms.Label();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtInsurance = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpCollectionDate = new Welsaren.DateTextPicker();
            this.infCardNo2 = new System.Windows.Forms.Label();
            this.cmbCardNo = new System.Windows.Forms.ComboBox();
            this.btnRent = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblReceiptNo = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnVacateAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnVacate = new System.Windows.Forms.Button();
            this.cmdSendSms = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.btnWinPrintBill = new System.Windows.Forms.Button();
            this.btnDosPrintBill = new System.Windows.Forms.Button();
            this.chkPrintContinously = new System.Windows.Forms.CheckBox();
            this.lblPatientNo2 = new System.Windows.Forms.Label();
            this.txtPatientNo2 = new System.Windows.Forms.TextBox();
            this.btnSearchPatientNo2 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.txtIpNo2 = new System.Windows.Forms.TextBox();
            this.btnSearchIpNo2 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbStatus2 = new System.Windows.Forms.ComboBox();
            this.chkExchangeDfRoom = new System.Windows.Forms.CheckBox();
            this.picPhoto2 = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.lblPatient2 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lblDob2 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblGender2 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblGuardian2 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblRelation2 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblRegDate2 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblAlloted2 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblDoctor2 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblCategory2 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblRoomCategory2 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblTreatment2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblRemarks2 = new System.Windows.Forms.Label();
            this.btnChangeStatus = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ttpGroupAmount = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(1000, 740);
            this.tabControl1.Name = "tabControl1";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Room Allotment";
            this.tabControl1.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "IP Status";
            this.tabControl1.Controls.Add(this.tabPage2);
            // groupBox4
            this.groupBox4.Location = new System.Drawing.Point(8, 4);
            this.groupBox4.Size = new System.Drawing.Size(470, 150);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Patient";
            this.tabPage1.Controls.Add(this.groupBox4);
            // groupBox3
            this.groupBox3.Location = new System.Drawing.Point(486, 4);
            this.groupBox3.Size = new System.Drawing.Size(200, 150);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Admission Requests";
            this.tabPage1.Controls.Add(this.groupBox3);
            // groupBox10
            this.groupBox10.Location = new System.Drawing.Point(694, 4);
            this.groupBox10.Size = new System.Drawing.Size(120, 150);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Text = "Photo";
            this.tabPage1.Controls.Add(this.groupBox10);
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(8, 158);
            this.groupBox1.Size = new System.Drawing.Size(806, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Patient Details";
            this.tabPage1.Controls.Add(this.groupBox1);
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(8, 272);
            this.groupBox2.Size = new System.Drawing.Size(400, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Room";
            this.tabPage1.Controls.Add(this.groupBox2);
            // groupBox5
            this.groupBox5.Location = new System.Drawing.Point(414, 272);
            this.groupBox5.Size = new System.Drawing.Size(400, 150);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "Allotment Period";
            this.tabPage1.Controls.Add(this.groupBox5);
            // grpFee
            this.grpFee.Location = new System.Drawing.Point(8, 426);
            this.grpFee.Size = new System.Drawing.Size(806, 110);
            this.grpFee.Name = "grpFee";
            this.grpFee.Text = "Rent";
            this.tabPage1.Controls.Add(this.grpFee);
            // groupBox6
            this.groupBox6.Location = new System.Drawing.Point(8, 664);
            this.groupBox6.Size = new System.Drawing.Size(806, 50);
            this.groupBox6.Name = "groupBox6";
            this.tabPage1.Controls.Add(this.groupBox6);
            // groupBox7
            this.groupBox7.Location = new System.Drawing.Point(8, 4);
            this.groupBox7.Size = new System.Drawing.Size(470, 150);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "Patient";
            this.tabPage2.Controls.Add(this.groupBox7);
            // groupBox9
            this.groupBox9.Location = new System.Drawing.Point(486, 4);
            this.groupBox9.Size = new System.Drawing.Size(120, 150);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Text = "Photo";
            this.tabPage2.Controls.Add(this.groupBox9);
            // groupBox8
            this.groupBox8.Location = new System.Drawing.Point(8, 158);
            this.groupBox8.Size = new System.Drawing.Size(806, 150);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "Patient Details";
            this.tabPage2.Controls.Add(this.groupBox8);
            // groupBox11
            this.groupBox11.Location = new System.Drawing.Point(8, 312);
            this.groupBox11.Size = new System.Drawing.Size(806, 50);
            this.groupBox11.Name = "groupBox11";
            this.tabPage2.Controls.Add(this.groupBox11);
            // lblPatientNo0
            this.lblPatientNo0.Location = new System.Drawing.Point(8, 18);
            this.lblPatientNo0.Name = "lblPatientNo0";
            this.lblPatientNo0.Size = new System.Drawing.Size(70, 20);
            this.lblPatientNo0.TabIndex = 1;
            this.lblPatientNo0.Text = "Patient#";
            this.groupBox4.Controls.Add(this.lblPatientNo0);
            // txtPatientNo
            this.txtPatientNo.Location = new System.Drawing.Point(84, 18);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(100, 20);
            this.txtPatientNo.TabIndex = 2;
            this.groupBox4.Controls.Add(this.txtPatientNo);
            // btnSearchPatientNo
            this.btnSearchPatientNo.Location = new System.Drawing.Point(190, 18);
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Size = new System.Drawing.Size(60, 24);
            this.btnSearchPatientNo.TabIndex = 3;
            this.btnSearchPatientNo.Text = "Search";
            this.groupBox4.Controls.Add(this.btnSearchPatientNo);
            // label28
            this.label28.Location = new System.Drawing.Point(256, 18);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 20);
            this.label28.TabIndex = 4;
            this.label28.Text = "IP#";
            this.groupBox4.Controls.Add(this.label28);
            // txtIpNo
            this.txtIpNo.Location = new System.Drawing.Point(302, 18);
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Size = new System.Drawing.Size(90, 20);
            this.txtIpNo.TabIndex = 5;
            this.groupBox4.Controls.Add(this.txtIpNo);
            // btnSearchIpNo
            this.btnSearchIpNo.Location = new System.Drawing.Point(398, 18);
            this.btnSearchIpNo.Name = "btnSearchIpNo";
            this.btnSearchIpNo.Size = new System.Drawing.Size(60, 24);
            this.btnSearchIpNo.TabIndex = 6;
            this.btnSearchIpNo.Text = "Search";
            this.groupBox4.Controls.Add(this.btnSearchIpNo);
            // label6
            this.label6.Location = new System.Drawing.Point(8, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "Admitted";
            this.groupBox4.Controls.Add(this.label6);
            // dtpAdmissionDate
            this.dtpAdmissionDate.Location = new System.Drawing.Point(84, 46);
            this.dtpAdmissionDate.Name = "dtpAdmissionDate";
            this.dtpAdmissionDate.Size = new System.Drawing.Size(100, 20);
            this.dtpAdmissionDate.TabIndex = 8;
            this.groupBox4.Controls.Add(this.dtpAdmissionDate);
            // label29
            this.label29.Location = new System.Drawing.Point(190, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 20);
            this.label29.TabIndex = 9;
            this.label29.Text = "Hour";
            this.groupBox4.Controls.Add(this.label29);
            // nudAdmissionTime
            this.nudAdmissionTime.Location = new System.Drawing.Point(236, 46);
            this.nudAdmissionTime.Name = "nudAdmissionTime";
            this.nudAdmissionTime.Size = new System.Drawing.Size(50, 20);
            this.nudAdmissionTime.TabIndex = 10;
            this.nudAdmissionTime.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.groupBox4.Controls.Add(this.nudAdmissionTime);
            // chkAuto
            this.chkAuto.Location = new System.Drawing.Point(292, 46);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(90, 20);
            this.chkAuto.TabIndex = 11;
            this.chkAuto.Text = "Auto IP#";
            this.chkAuto.Checked = true;
            this.groupBox4.Controls.Add(this.chkAuto);
            // label30
            this.label30.Location = new System.Drawing.Point(388, 46);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(10, 20);
            this.label30.TabIndex = 12;
            this.label30.Visible = false;
            this.groupBox4.Controls.Add(this.label30);
            // lblStatus
            this.lblStatus.Location = new System.Drawing.Point(8, 74);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(70, 20);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "IP Status";
            this.groupBox4.Controls.Add(this.lblStatus);
            // cmbStatus
            this.cmbStatus.Location = new System.Drawing.Point(84, 74);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(140, 20);
            this.cmbStatus.TabIndex = 14;
            this.groupBox4.Controls.Add(this.cmbStatus);
            // Doctor
            this.Doctor.Location = new System.Drawing.Point(230, 74);
            this.Doctor.Name = "Doctor";
            this.Doctor.Size = new System.Drawing.Size(50, 20);
            this.Doctor.TabIndex = 15;
            this.Doctor.Text = "Doctor";
            this.groupBox4.Controls.Add(this.Doctor);
            // cmbDoctor
            this.cmbDoctor.Location = new System.Drawing.Point(286, 74);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(150, 20);
            this.cmbDoctor.TabIndex = 16;
            this.groupBox4.Controls.Add(this.cmbDoctor);
            // label2
            this.label2.Location = new System.Drawing.Point(8, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "Category";
            this.groupBox4.Controls.Add(this.label2);
            // cmbCategory
            this.cmbCategory.Location = new System.Drawing.Point(84, 102);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(140, 20);
            this.cmbCategory.TabIndex = 18;
            this.groupBox4.Controls.Add(this.cmbCategory);
            // label10
            this.label10.Location = new System.Drawing.Point(230, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 20);
            this.label10.TabIndex = 19;
            this.label10.Text = "Remarks";
            this.groupBox4.Controls.Add(this.label10);
            // txtRemarks
            this.txtRemarks.Location = new System.Drawing.Point(286, 102);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks.TabIndex = 20;
            this.groupBox4.Controls.Add(this.txtRemarks);
            // g2
            this.g2.Location = new System.Drawing.Point(8, 18);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(185, 124);
            this.g2.TabIndex = 21;
            this.g2.AllowUserToAddRows = true;
            this.groupBox3.Controls.Add(this.g2);
            // picPhoto
            this.picPhoto.Location = new System.Drawing.Point(8, 18);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(105, 124);
            this.picPhoto.TabIndex = 22;
            this.groupBox10.Controls.Add(this.picPhoto);
            // lblPatient0
            this.lblPatient0.Location = new System.Drawing.Point(8, 18);
            this.lblPatient0.Name = "lblPatient0";
            this.lblPatient0.Size = new System.Drawing.Size(60, 20);
            this.lblPatient0.TabIndex = 23;
            this.lblPatient0.Text = "Patient";
            this.groupBox1.Controls.Add(this.lblPatient0);
            // lblPatient
            this.lblPatient.Location = new System.Drawing.Point(74, 18);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(180, 20);
            this.lblPatient.TabIndex = 24;
            this.groupBox1.Controls.Add(this.lblPatient);
            // label23
            this.label23.Location = new System.Drawing.Point(260, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 20);
            this.label23.TabIndex = 25;
            this.label23.Text = "Age";
            this.groupBox1.Controls.Add(this.label23);
            // lblDob
            this.lblDob.Location = new System.Drawing.Point(306, 18);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(60, 20);
            this.lblDob.TabIndex = 26;
            this.groupBox1.Controls.Add(this.lblDob);
            // label22
            this.label22.Location = new System.Drawing.Point(372, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 20);
            this.label22.TabIndex = 27;
            this.label22.Text = "Sex";
            this.groupBox1.Controls.Add(this.label22);
            // lblGender
            this.lblGender.Location = new System.Drawing.Point(418, 18);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(40, 20);
            this.lblGender.TabIndex = 28;
            this.groupBox1.Controls.Add(this.lblGender);
            // label21
            this.label21.Location = new System.Drawing.Point(464, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 20);
            this.label21.TabIndex = 29;
            this.label21.Text = "Guardian";
            this.groupBox1.Controls.Add(this.label21);
            // lblGuardian
            this.lblGuardian.Location = new System.Drawing.Point(530, 18);
            this.lblGuardian.Name = "lblGuardian";
            this.lblGuardian.Size = new System.Drawing.Size(150, 20);
            this.lblGuardian.TabIndex = 30;
            this.groupBox1.Controls.Add(this.lblGuardian);
            // label19
            this.label19.Location = new System.Drawing.Point(686, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 20);
            this.label19.TabIndex = 31;
            this.label19.Text = "Relation";
            this.groupBox1.Controls.Add(this.label19);
            // lblRelation
            this.lblRelation.Location = new System.Drawing.Point(8, 46);
            this.lblRelation.Name = "lblRelation";
            this.lblRelation.Size = new System.Drawing.Size(80, 20);
            this.lblRelation.TabIndex = 32;
            this.groupBox1.Controls.Add(this.lblRelation);
            // label17
            this.label17.Location = new System.Drawing.Point(94, 46);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 20);
            this.label17.TabIndex = 33;
            this.label17.Text = "Phone";
            this.groupBox1.Controls.Add(this.label17);
            // lblPhone
            this.lblPhone.Location = new System.Drawing.Point(160, 46);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(100, 20);
            this.lblPhone.TabIndex = 34;
            this.groupBox1.Controls.Add(this.lblPhone);
            // label20
            this.label20.Location = new System.Drawing.Point(266, 46);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 20);
            this.label20.TabIndex = 35;
            this.label20.Text = "Regd.";
            this.groupBox1.Controls.Add(this.label20);
            // lblRegDate
            this.lblRegDate.Location = new System.Drawing.Point(322, 46);
            this.lblRegDate.Name = "lblRegDate";
            this.lblRegDate.Size = new System.Drawing.Size(90, 20);
            this.lblRegDate.TabIndex = 36;
            this.groupBox1.Controls.Add(this.lblRegDate);
            // label18
            this.label18.Location = new System.Drawing.Point(418, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 20);
            this.label18.TabIndex = 37;
            this.label18.Text = "Address";
            this.groupBox1.Controls.Add(this.label18);
            // lblAddress
            this.lblAddress.Location = new System.Drawing.Point(484, 46);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(300, 20);
            this.lblAddress.TabIndex = 38;
            this.groupBox1.Controls.Add(this.lblAddress);
            // lblAlloted
            this.lblAlloted.Location = new System.Drawing.Point(8, 74);
            this.lblAlloted.Name = "lblAlloted";
            this.lblAlloted.Size = new System.Drawing.Size(400, 20);
            this.lblAlloted.TabIndex = 39;
            this.groupBox1.Controls.Add(this.lblAlloted);
            // label3
            this.label3.Location = new System.Drawing.Point(8, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.TabIndex = 40;
            this.label3.Text = "Block";
            this.groupBox2.Controls.Add(this.label3);
            // cmbBlock
            this.cmbBlock.Location = new System.Drawing.Point(84, 18);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new System.Drawing.Size(150, 20);
            this.cmbBlock.TabIndex = 41;
            this.groupBox2.Controls.Add(this.cmbBlock);
            // btnVisualSearch
            this.btnVisualSearch.Location = new System.Drawing.Point(240, 18);
            this.btnVisualSearch.Name = "btnVisualSearch";
            this.btnVisualSearch.Size = new System.Drawing.Size(70, 24);
            this.btnVisualSearch.TabIndex = 42;
            this.btnVisualSearch.Text = "Visual";
            this.groupBox2.Controls.Add(this.btnVisualSearch);
            // label4
            this.label4.Location = new System.Drawing.Point(8, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.TabIndex = 43;
            this.label4.Text = "Category";
            this.groupBox2.Controls.Add(this.label4);
            // cmbRoomCategory
            this.cmbRoomCategory.Location = new System.Drawing.Point(84, 46);
            this.cmbRoomCategory.Name = "cmbRoomCategory";
            this.cmbRoomCategory.Size = new System.Drawing.Size(150, 20);
            this.cmbRoomCategory.TabIndex = 44;
            this.groupBox2.Controls.Add(this.cmbRoomCategory);
            // btnCheckStatus
            this.btnCheckStatus.Location = new System.Drawing.Point(240, 46);
            this.btnCheckStatus.Name = "btnCheckStatus";
            this.btnCheckStatus.Size = new System.Drawing.Size(70, 24);
            this.btnCheckStatus.TabIndex = 45;
            this.btnCheckStatus.Text = "Status?";
            this.groupBox2.Controls.Add(this.btnCheckStatus);
            // label5
            this.label5.Location = new System.Drawing.Point(8, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.TabIndex = 46;
            this.label5.Text = "Room#";
            this.groupBox2.Controls.Add(this.label5);
            // cmbRoomNo
            this.cmbRoomNo.Location = new System.Drawing.Point(84, 74);
            this.cmbRoomNo.Name = "cmbRoomNo";
            this.cmbRoomNo.Size = new System.Drawing.Size(100, 20);
            this.cmbRoomNo.TabIndex = 47;
            this.cmbRoomNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox2.Controls.Add(this.cmbRoomNo);
            // lblRoomCapacity
            this.lblRoomCapacity.Location = new System.Drawing.Point(190, 74);
            this.lblRoomCapacity.Name = "lblRoomCapacity";
            this.lblRoomCapacity.Size = new System.Drawing.Size(100, 20);
            this.lblRoomCapacity.TabIndex = 48;
            this.lblRoomCapacity.Text = "Single Room";
            this.groupBox2.Controls.Add(this.lblRoomCapacity);
            // lblBedNo
            this.lblBedNo.Location = new System.Drawing.Point(8, 102);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Size = new System.Drawing.Size(70, 20);
            this.lblBedNo.TabIndex = 49;
            this.lblBedNo.Text = "Bed";
            this.groupBox2.Controls.Add(this.lblBedNo);
            // cmbBedNo
            this.cmbBedNo.Location = new System.Drawing.Point(84, 102);
            this.cmbBedNo.Name = "cmbBedNo";
            this.cmbBedNo.Size = new System.Drawing.Size(100, 20);
            this.cmbBedNo.TabIndex = 50;
            this.cmbBedNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox2.Controls.Add(this.cmbBedNo);
            // linkLabel1
            this.linkLabel1.Location = new System.Drawing.Point(190, 102);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(10, 20);
            this.linkLabel1.TabIndex = 51;
            this.linkLabel1.Visible = false;
            this.groupBox2.Controls.Add(this.linkLabel1);
            // label7
            this.label7.Location = new System.Drawing.Point(8, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 20);
            this.label7.TabIndex = 52;
            this.label7.Text = "From";
            this.groupBox5.Controls.Add(this.label7);
            // dtpFromDate
            this.dtpFromDate.Location = new System.Drawing.Point(64, 18);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(100, 20);
            this.dtpFromDate.TabIndex = 53;
            this.groupBox5.Controls.Add(this.dtpFromDate);
            // label9
            this.label9.Location = new System.Drawing.Point(170, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.TabIndex = 54;
            this.label9.Text = "Hour";
            this.groupBox5.Controls.Add(this.label9);
            // nudFromTime
            this.nudFromTime.Location = new System.Drawing.Point(216, 18);
            this.nudFromTime.Name = "nudFromTime";
            this.nudFromTime.Size = new System.Drawing.Size(50, 20);
            this.nudFromTime.TabIndex = 55;
            this.nudFromTime.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.groupBox5.Controls.Add(this.nudFromTime);
            // label12
            this.label12.Location = new System.Drawing.Point(272, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 20);
            this.label12.TabIndex = 56;
            this.label12.Visible = false;
            this.groupBox5.Controls.Add(this.label12);
            // lblTo
            this.lblTo.Location = new System.Drawing.Point(8, 46);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(50, 20);
            this.lblTo.TabIndex = 57;
            this.lblTo.Text = "To";
            this.groupBox5.Controls.Add(this.lblTo);
            // dtpToDate
            this.dtpToDate.Location = new System.Drawing.Point(64, 46);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(100, 20);
            this.dtpToDate.TabIndex = 58;
            this.groupBox5.Controls.Add(this.dtpToDate);
            // label8
            this.label8.Location = new System.Drawing.Point(170, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 20);
            this.label8.TabIndex = 59;
            this.label8.Text = "Hour";
            this.groupBox5.Controls.Add(this.label8);
            // nudToTime
            this.nudToTime.Location = new System.Drawing.Point(216, 46);
            this.nudToTime.Name = "nudToTime";
            this.nudToTime.Size = new System.Drawing.Size(50, 20);
            this.nudToTime.TabIndex = 60;
            this.nudToTime.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.groupBox5.Controls.Add(this.nudToTime);
            // label13
            this.label13.Location = new System.Drawing.Point(272, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 20);
            this.label13.TabIndex = 61;
            this.label13.Visible = false;
            this.groupBox5.Controls.Add(this.label13);
            // label1
            this.label1.Location = new System.Drawing.Point(8, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 62;
            this.label1.Text = "Booked";
            this.groupBox5.Controls.Add(this.label1);
            // dtpBookingDate
            this.dtpBookingDate.Location = new System.Drawing.Point(64, 74);
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Size = new System.Drawing.Size(100, 20);
            this.dtpBookingDate.TabIndex = 63;
            this.groupBox5.Controls.Add(this.dtpBookingDate);
            // label25
            this.label25.Location = new System.Drawing.Point(170, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(10, 20);
            this.label25.TabIndex = 64;
            this.label25.Visible = false;
            this.groupBox5.Controls.Add(this.label25);
            // dtpLastVacatedDate
            this.dtpLastVacatedDate.Location = new System.Drawing.Point(186, 74);
            this.dtpLastVacatedDate.Name = "dtpLastVacatedDate";
            this.dtpLastVacatedDate.Size = new System.Drawing.Size(10, 20);
            this.dtpLastVacatedDate.TabIndex = 65;
            this.dtpLastVacatedDate.Visible = false;
            this.groupBox5.Controls.Add(this.dtpLastVacatedDate);
            // dtpNextAllottedDate
            this.dtpNextAllottedDate.Location = new System.Drawing.Point(202, 74);
            this.dtpNextAllottedDate.Name = "dtpNextAllottedDate";
            this.dtpNextAllottedDate.Size = new System.Drawing.Size(10, 20);
            this.dtpNextAllottedDate.TabIndex = 66;
            this.dtpNextAllottedDate.Visible = false;
            this.groupBox5.Controls.Add(this.dtpNextAllottedDate);
            // label31
            this.label31.Location = new System.Drawing.Point(8, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(40, 20);
            this.label31.TabIndex = 67;
            this.label31.Text = "Rent";
            this.grpFee.Controls.Add(this.label31);
            // txtFee
            this.txtFee.Location = new System.Drawing.Point(54, 18);
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new System.Drawing.Size(80, 20);
            this.txtFee.TabIndex = 68;
            this.grpFee.Controls.Add(this.txtFee);
            // label27
            this.label27.Location = new System.Drawing.Point(140, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(55, 20);
            this.label27.TabIndex = 69;
            this.label27.Text = "Discount";
            this.grpFee.Controls.Add(this.label27);
            // txtDiscount
            this.txtDiscount.Location = new System.Drawing.Point(201, 18);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(70, 20);
            this.txtDiscount.TabIndex = 70;
            this.grpFee.Controls.Add(this.txtDiscount);
            // label11
            this.label11.Location = new System.Drawing.Point(277, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.TabIndex = 71;
            this.label11.Text = "Insurance";
            this.grpFee.Controls.Add(this.label11);
            // txtInsurance
            this.txtInsurance.Location = new System.Drawing.Point(343, 18);
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.Size = new System.Drawing.Size(70, 20);
            this.txtInsurance.TabIndex = 72;
            this.grpFee.Controls.Add(this.txtInsurance);
            // label16
            this.label16.Location = new System.Drawing.Point(419, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 20);
            this.label16.TabIndex = 73;
            this.label16.Text = "Balance";
            this.grpFee.Controls.Add(this.label16);
            // txtBalance
            this.txtBalance.Location = new System.Drawing.Point(480, 18);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(80, 20);
            this.txtBalance.TabIndex = 74;
            this.grpFee.Controls.Add(this.txtBalance);
            // label15
            this.label15.Location = new System.Drawing.Point(8, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 20);
            this.label15.TabIndex = 75;
            this.label15.Text = "Paid";
            this.grpFee.Controls.Add(this.label15);
            // txtPaid
            this.txtPaid.Location = new System.Drawing.Point(54, 46);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Size = new System.Drawing.Size(80, 20);
            this.txtPaid.TabIndex = 76;
            this.grpFee.Controls.Add(this.txtPaid);
            // label14
            this.label14.Location = new System.Drawing.Point(140, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 20);
            this.label14.TabIndex = 77;
            this.label14.Text = "Paid On";
            this.grpFee.Controls.Add(this.label14);
            // dtpCollectionDate
            this.dtpCollectionDate.Location = new System.Drawing.Point(196, 46);
            this.dtpCollectionDate.Name = "dtpCollectionDate";
            this.dtpCollectionDate.Size = new System.Drawing.Size(100, 20);
            this.dtpCollectionDate.TabIndex = 78;
            this.grpFee.Controls.Add(this.dtpCollectionDate);
            // infCardNo2
            this.infCardNo2.Location = new System.Drawing.Point(302, 46);
            this.infCardNo2.Name = "infCardNo2";
            this.infCardNo2.Size = new System.Drawing.Size(45, 20);
            this.infCardNo2.TabIndex = 79;
            this.infCardNo2.Text = "Card#";
            this.grpFee.Controls.Add(this.infCardNo2);
            // cmbCardNo
            this.cmbCardNo.Location = new System.Drawing.Point(353, 46);
            this.cmbCardNo.Name = "cmbCardNo";
            this.cmbCardNo.Size = new System.Drawing.Size(120, 20);
            this.cmbCardNo.TabIndex = 80;
            this.grpFee.Controls.Add(this.cmbCardNo);
            // btnRent
            this.btnRent.Location = new System.Drawing.Point(8, 74);
            this.btnRent.Name = "btnRent";
            this.btnRent.Size = new System.Drawing.Size(60, 24);
            this.btnRent.TabIndex = 81;
            this.btnRent.Text = "Rent";
            this.grpFee.Controls.Add(this.btnRent);
            // lblTotal
            this.lblTotal.Location = new System.Drawing.Point(74, 74);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(200, 20);
            this.lblTotal.TabIndex = 82;
            this.lblTotal.Text = "0.0";
            this.grpFee.Controls.Add(this.lblTotal);
            // label32
            this.label32.Location = new System.Drawing.Point(280, 74);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 20);
            this.label32.TabIndex = 83;
            this.label32.Text = "Receipt#";
            this.grpFee.Controls.Add(this.label32);
            // lblReceiptNo
            this.lblReceiptNo.Location = new System.Drawing.Point(346, 74);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(100, 20);
            this.lblReceiptNo.TabIndex = 84;
            this.grpFee.Controls.Add(this.lblReceiptNo);
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(8, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 24);
            this.btnAdd.TabIndex = 85;
            this.btnAdd.Text = "OK";
            this.btnAdd.Visible = false;
            this.groupBox6.Controls.Add(this.btnAdd);
            // btnVacateAdd
            this.btnVacateAdd.Location = new System.Drawing.Point(84, 18);
            this.btnVacateAdd.Name = "btnVacateAdd";
            this.btnVacateAdd.Size = new System.Drawing.Size(70, 24);
            this.btnVacateAdd.TabIndex = 86;
            this.btnVacateAdd.Text = "OK";
            this.btnVacateAdd.Visible = false;
            this.groupBox6.Controls.Add(this.btnVacateAdd);
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(160, 18);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 24);
            this.btnEdit.TabIndex = 87;
            this.btnEdit.Text = "Edit";
            this.groupBox6.Controls.Add(this.btnEdit);
            // btnRemove
            this.btnRemove.Location = new System.Drawing.Point(236, 18);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 24);
            this.btnRemove.TabIndex = 88;
            this.btnRemove.Text = "Remove";
            this.groupBox6.Controls.Add(this.btnRemove);
            // btnVacate
            this.btnVacate.Location = new System.Drawing.Point(312, 18);
            this.btnVacate.Name = "btnVacate";
            this.btnVacate.Size = new System.Drawing.Size(70, 24);
            this.btnVacate.TabIndex = 89;
            this.btnVacate.Text = "Vacate";
            this.groupBox6.Controls.Add(this.btnVacate);
            // cmdSendSms
            this.cmdSendSms.Location = new System.Drawing.Point(388, 18);
            this.cmdSendSms.Name = "cmdSendSms";
            this.cmdSendSms.Size = new System.Drawing.Size(70, 24);
            this.cmdSendSms.TabIndex = 90;
            this.cmdSendSms.Text = "SMS";
            this.groupBox6.Controls.Add(this.cmdSendSms);
            // cmdClear
            this.cmdClear.Location = new System.Drawing.Point(464, 18);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(70, 24);
            this.cmdClear.TabIndex = 91;
            this.cmdClear.Text = "Clear";
            this.groupBox6.Controls.Add(this.cmdClear);
            // cmdClose
            this.cmdClose.Location = new System.Drawing.Point(540, 18);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(70, 24);
            this.cmdClose.TabIndex = 92;
            this.cmdClose.Text = "Close";
            this.groupBox6.Controls.Add(this.cmdClose);
            // btnWinPrintBill
            this.btnWinPrintBill.Location = new System.Drawing.Point(616, 18);
            this.btnWinPrintBill.Name = "btnWinPrintBill";
            this.btnWinPrintBill.Size = new System.Drawing.Size(70, 24);
            this.btnWinPrintBill.TabIndex = 93;
            this.btnWinPrintBill.Text = "Print";
            this.btnWinPrintBill.Visible = false;
            this.groupBox6.Controls.Add(this.btnWinPrintBill);
            // btnDosPrintBill
            this.btnDosPrintBill.Location = new System.Drawing.Point(692, 18);
            this.btnDosPrintBill.Name = "btnDosPrintBill";
            this.btnDosPrintBill.Size = new System.Drawing.Size(70, 24);
            this.btnDosPrintBill.TabIndex = 94;
            this.btnDosPrintBill.Text = "Print";
            this.btnDosPrintBill.Visible = false;
            this.groupBox6.Controls.Add(this.btnDosPrintBill);
            // chkPrintContinously
            this.chkPrintContinously.Location = new System.Drawing.Point(8, 46);
            this.chkPrintContinously.Name = "chkPrintContinously";
            this.chkPrintContinously.Size = new System.Drawing.Size(130, 20);
            this.chkPrintContinously.TabIndex = 95;
            this.chkPrintContinously.Text = "Print Continuously";
            this.groupBox6.Controls.Add(this.chkPrintContinously);
            // lblPatientNo2
            this.lblPatientNo2.Location = new System.Drawing.Point(8, 18);
            this.lblPatientNo2.Name = "lblPatientNo2";
            this.lblPatientNo2.Size = new System.Drawing.Size(70, 20);
            this.lblPatientNo2.TabIndex = 96;
            this.lblPatientNo2.Text = "Patient#";
            this.groupBox7.Controls.Add(this.lblPatientNo2);
            // txtPatientNo2
            this.txtPatientNo2.Location = new System.Drawing.Point(84, 18);
            this.txtPatientNo2.Name = "txtPatientNo2";
            this.txtPatientNo2.Size = new System.Drawing.Size(100, 20);
            this.txtPatientNo2.TabIndex = 97;
            this.groupBox7.Controls.Add(this.txtPatientNo2);
            // btnSearchPatientNo2
            this.btnSearchPatientNo2.Location = new System.Drawing.Point(190, 18);
            this.btnSearchPatientNo2.Name = "btnSearchPatientNo2";
            this.btnSearchPatientNo2.Size = new System.Drawing.Size(60, 24);
            this.btnSearchPatientNo2.TabIndex = 98;
            this.btnSearchPatientNo2.Text = "Search";
            this.groupBox7.Controls.Add(this.btnSearchPatientNo2);
            // label34
            this.label34.Location = new System.Drawing.Point(256, 18);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 20);
            this.label34.TabIndex = 99;
            this.label34.Text = "IP#";
            this.groupBox7.Controls.Add(this.label34);
            // txtIpNo2
            this.txtIpNo2.Location = new System.Drawing.Point(302, 18);
            this.txtIpNo2.Name = "txtIpNo2";
            this.txtIpNo2.Size = new System.Drawing.Size(90, 20);
            this.txtIpNo2.TabIndex = 100;
            this.groupBox7.Controls.Add(this.txtIpNo2);
            // btnSearchIpNo2
            this.btnSearchIpNo2.Location = new System.Drawing.Point(398, 18);
            this.btnSearchIpNo2.Name = "btnSearchIpNo2";
            this.btnSearchIpNo2.Size = new System.Drawing.Size(60, 24);
            this.btnSearchIpNo2.TabIndex = 101;
            this.btnSearchIpNo2.Text = "Search";
            this.groupBox7.Controls.Add(this.btnSearchIpNo2);
            // label24
            this.label24.Location = new System.Drawing.Point(8, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 20);
            this.label24.TabIndex = 102;
            this.label24.Text = "IP Status";
            this.groupBox7.Controls.Add(this.label24);
            // cmbStatus2
            this.cmbStatus2.Location = new System.Drawing.Point(84, 46);
            this.cmbStatus2.Name = "cmbStatus2";
            this.cmbStatus2.Size = new System.Drawing.Size(140, 20);
            this.cmbStatus2.TabIndex = 103;
            this.groupBox7.Controls.Add(this.cmbStatus2);
            // chkExchangeDfRoom
            this.chkExchangeDfRoom.Location = new System.Drawing.Point(230, 46);
            this.chkExchangeDfRoom.Name = "chkExchangeDfRoom";
            this.chkExchangeDfRoom.Size = new System.Drawing.Size(180, 20);
            this.chkExchangeDfRoom.TabIndex = 104;
            this.chkExchangeDfRoom.Text = "Exchange Default Room";
            this.groupBox7.Controls.Add(this.chkExchangeDfRoom);
            // picPhoto2
            this.picPhoto2.Location = new System.Drawing.Point(8, 18);
            this.picPhoto2.Name = "picPhoto2";
            this.picPhoto2.Size = new System.Drawing.Size(105, 124);
            this.picPhoto2.TabIndex = 105;
            this.groupBox9.Controls.Add(this.picPhoto2);
            // label52
            this.label52.Location = new System.Drawing.Point(8, 18);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 20);
            this.label52.TabIndex = 106;
            this.label52.Text = "Patient";
            this.groupBox8.Controls.Add(this.label52);
            // lblPatient2
            this.lblPatient2.Location = new System.Drawing.Point(74, 18);
            this.lblPatient2.Name = "lblPatient2";
            this.lblPatient2.Size = new System.Drawing.Size(180, 20);
            this.lblPatient2.TabIndex = 107;
            this.groupBox8.Controls.Add(this.lblPatient2);
            // label50
            this.label50.Location = new System.Drawing.Point(260, 18);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(40, 20);
            this.label50.TabIndex = 108;
            this.label50.Text = "Age";
            this.groupBox8.Controls.Add(this.label50);
            // lblDob2
            this.lblDob2.Location = new System.Drawing.Point(306, 18);
            this.lblDob2.Name = "lblDob2";
            this.lblDob2.Size = new System.Drawing.Size(60, 20);
            this.lblDob2.TabIndex = 109;
            this.groupBox8.Controls.Add(this.lblDob2);
            // label48
            this.label48.Location = new System.Drawing.Point(372, 18);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(40, 20);
            this.label48.TabIndex = 110;
            this.label48.Text = "Sex";
            this.groupBox8.Controls.Add(this.label48);
            // lblGender2
            this.lblGender2.Location = new System.Drawing.Point(418, 18);
            this.lblGender2.Name = "lblGender2";
            this.lblGender2.Size = new System.Drawing.Size(40, 20);
            this.lblGender2.TabIndex = 111;
            this.groupBox8.Controls.Add(this.lblGender2);
            // label46
            this.label46.Location = new System.Drawing.Point(464, 18);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 20);
            this.label46.TabIndex = 112;
            this.label46.Text = "Guardian";
            this.groupBox8.Controls.Add(this.label46);
            // lblGuardian2
            this.lblGuardian2.Location = new System.Drawing.Point(530, 18);
            this.lblGuardian2.Name = "lblGuardian2";
            this.lblGuardian2.Size = new System.Drawing.Size(150, 20);
            this.lblGuardian2.TabIndex = 113;
            this.groupBox8.Controls.Add(this.lblGuardian2);
            // label44
            this.label44.Location = new System.Drawing.Point(686, 18);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 20);
            this.label44.TabIndex = 114;
            this.label44.Text = "Relation";
            this.groupBox8.Controls.Add(this.label44);
            // lblRelation2
            this.lblRelation2.Location = new System.Drawing.Point(8, 46);
            this.lblRelation2.Name = "lblRelation2";
            this.lblRelation2.Size = new System.Drawing.Size(80, 20);
            this.lblRelation2.TabIndex = 115;
            this.groupBox8.Controls.Add(this.lblRelation2);
            // label42
            this.label42.Location = new System.Drawing.Point(94, 46);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(60, 20);
            this.label42.TabIndex = 116;
            this.label42.Text = "Phone";
            this.groupBox8.Controls.Add(this.label42);
            // lblPhone2
            this.lblPhone2.Location = new System.Drawing.Point(160, 46);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(100, 20);
            this.lblPhone2.TabIndex = 117;
            this.groupBox8.Controls.Add(this.lblPhone2);
            // label38
            this.label38.Location = new System.Drawing.Point(266, 46);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 20);
            this.label38.TabIndex = 118;
            this.label38.Text = "Regd.";
            this.groupBox8.Controls.Add(this.label38);
            // lblRegDate2
            this.lblRegDate2.Location = new System.Drawing.Point(322, 46);
            this.lblRegDate2.Name = "lblRegDate2";
            this.lblRegDate2.Size = new System.Drawing.Size(90, 20);
            this.lblRegDate2.TabIndex = 119;
            this.groupBox8.Controls.Add(this.lblRegDate2);
            // label40
            this.label40.Location = new System.Drawing.Point(418, 46);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 20);
            this.label40.TabIndex = 120;
            this.label40.Text = "Address";
            this.groupBox8.Controls.Add(this.label40);
            // lblAddress2
            this.lblAddress2.Location = new System.Drawing.Point(484, 46);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(300, 20);
            this.lblAddress2.TabIndex = 121;
            this.groupBox8.Controls.Add(this.lblAddress2);
            // label26
            this.label26.Location = new System.Drawing.Point(8, 74);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 20);
            this.label26.TabIndex = 122;
            this.label26.Text = "Alloted";
            this.groupBox8.Controls.Add(this.label26);
            // lblAlloted2
            this.lblAlloted2.Location = new System.Drawing.Point(74, 74);
            this.lblAlloted2.Name = "lblAlloted2";
            this.lblAlloted2.Size = new System.Drawing.Size(250, 20);
            this.lblAlloted2.TabIndex = 123;
            this.groupBox8.Controls.Add(this.lblAlloted2);
            // label33
            this.label33.Location = new System.Drawing.Point(330, 74);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 20);
            this.label33.TabIndex = 124;
            this.label33.Text = "Doctor";
            this.groupBox8.Controls.Add(this.label33);
            // lblDoctor2
            this.lblDoctor2.Location = new System.Drawing.Point(386, 74);
            this.lblDoctor2.Name = "lblDoctor2";
            this.lblDoctor2.Size = new System.Drawing.Size(150, 20);
            this.lblDoctor2.TabIndex = 125;
            this.groupBox8.Controls.Add(this.lblDoctor2);
            // label35
            this.label35.Location = new System.Drawing.Point(542, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 20);
            this.label35.TabIndex = 126;
            this.label35.Text = "Category";
            this.groupBox8.Controls.Add(this.label35);
            // lblCategory2
            this.lblCategory2.Location = new System.Drawing.Point(608, 74);
            this.lblCategory2.Name = "lblCategory2";
            this.lblCategory2.Size = new System.Drawing.Size(120, 20);
            this.lblCategory2.TabIndex = 127;
            this.groupBox8.Controls.Add(this.lblCategory2);
            // label36
            this.label36.Location = new System.Drawing.Point(8, 102);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 20);
            this.label36.TabIndex = 128;
            this.label36.Text = "Room Category";
            this.groupBox8.Controls.Add(this.label36);
            // lblRoomCategory2
            this.lblRoomCategory2.Location = new System.Drawing.Point(104, 102);
            this.lblRoomCategory2.Name = "lblRoomCategory2";
            this.lblRoomCategory2.Size = new System.Drawing.Size(120, 20);
            this.lblRoomCategory2.TabIndex = 129;
            this.groupBox8.Controls.Add(this.lblRoomCategory2);
            // label37
            this.label37.Location = new System.Drawing.Point(230, 102);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 20);
            this.label37.TabIndex = 130;
            this.label37.Text = "Treatment";
            this.groupBox8.Controls.Add(this.label37);
            // lblTreatment2
            this.lblTreatment2.Location = new System.Drawing.Point(296, 102);
            this.lblTreatment2.Name = "lblTreatment2";
            this.lblTreatment2.Size = new System.Drawing.Size(30, 20);
            this.lblTreatment2.TabIndex = 131;
            this.groupBox8.Controls.Add(this.lblTreatment2);
            // label39
            this.label39.Location = new System.Drawing.Point(332, 102);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(50, 20);
            this.label39.TabIndex = 132;
            this.label39.Text = "Status";
            this.groupBox8.Controls.Add(this.label39);
            // lblStatus2
            this.lblStatus2.Location = new System.Drawing.Point(388, 102);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(120, 20);
            this.lblStatus2.TabIndex = 133;
            this.groupBox8.Controls.Add(this.lblStatus2);
            // lblRemarks2
            this.lblRemarks2.Location = new System.Drawing.Point(514, 102);
            this.lblRemarks2.Name = "lblRemarks2";
            this.lblRemarks2.Size = new System.Drawing.Size(200, 20);
            this.lblRemarks2.TabIndex = 134;
            this.groupBox8.Controls.Add(this.lblRemarks2);
            // btnChangeStatus
            this.btnChangeStatus.Location = new System.Drawing.Point(8, 18);
            this.btnChangeStatus.Name = "btnChangeStatus";
            this.btnChangeStatus.Size = new System.Drawing.Size(110, 24);
            this.btnChangeStatus.TabIndex = 135;
            this.btnChangeStatus.Text = "Change Status";
            this.groupBox11.Controls.Add(this.btnChangeStatus);
            // btnClear2
            this.btnClear2.Location = new System.Drawing.Point(124, 18);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(70, 24);
            this.btnClear2.TabIndex = 136;
            this.btnClear2.Text = "Clear";
            this.groupBox11.Controls.Add(this.btnClear2);
            // btnHelp2
            this.btnHelp2.Location = new System.Drawing.Point(200, 18);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(70, 24);
            this.btnHelp2.TabIndex = 137;
            this.btnHelp2.Text = "Help";
            this.groupBox11.Controls.Add(this.btnHelp2);
            // button6
            this.button6.Location = new System.Drawing.Point(276, 18);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(10, 24);
            this.button6.TabIndex = 138;
            this.button6.Visible = false;
            this.groupBox11.Controls.Add(this.button6);
            // button10
            this.button10.Location = new System.Drawing.Point(292, 18);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(10, 24);
            this.button10.TabIndex = 139;
            this.button10.Visible = false;
            this.groupBox11.Controls.Add(this.button10);
            // ok
            this.ok.Location = new System.Drawing.Point(308, 18);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(10, 24);
            this.ok.TabIndex = 140;
            this.ok.Text = "OK";
            this.ok.Visible = false;
            this.groupBox11.Controls.Add(this.ok);
            // g1
            this.g1.Location = new System.Drawing.Point(8, 540);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(806, 120);
            this.g1.TabIndex = 141;
            this.tabPage1.Controls.Add(this.g1);
            this.cmbBlock.SelectedIndexChanged += new System.EventHandler(this.cmbBlock_SelectedIndexChanged);
            this.cmbRoomNo.SelectedIndexChanged += new System.EventHandler(this.cmbRoomNo_SelectedIndexChanged);
            this.btnSearchPatientNo.Click += new System.EventHandler(this.btnSearchPatientNo_Click);
            this.btnSearchIpNo.Click += new System.EventHandler(this.btnSearchPatientNo_Click);
            this.cmbBedNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBed_KeyPress);
            this.cmbRoomNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRoomNo_KeyPress);
            this.txtFee.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtDiscount.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtPaid.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtFee.Leave += new System.EventHandler(this.txtFee_Leave);
            this.txtDiscount.Leave += new System.EventHandler(this.txtFee_Leave);
            this.txtPaid.Leave += new System.EventHandler(this.txtFee_Leave);
            this.txtFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtFee.TextChanged += new System.EventHandler(this.txtFee_TextChanged);
            this.btnRent.Click += new System.EventHandler(this.btnRent_Click);
            this.dtpAdmissionDate.ValueChanged += new System.EventHandler(this.dtpAdmissionDate_ValueChanged);
            this.btnCheckStatus.Click += new System.EventHandler(this.btnCheckStatus_Click);
            this.btnAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btAdd_Click);
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.txtPatientNo.Leave += new System.EventHandler(this.txtPatientNo_Leave);
            this.btnVisualSearch.Click += new System.EventHandler(this.btnVisualSearch_Click);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp_Click);
            this.cmdSendSms.Click += new System.EventHandler(this.cmdSendSms_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.label34.Click += new System.EventHandler(this.label34_Click);
            this.btnVacate.Click += new System.EventHandler(this.btnVacate_Click);
            this.btnSearchPatientNo2.Click += new System.EventHandler(this.btnSearchPatientNo2_Click);
            this.btnSearchIpNo2.Click += new System.EventHandler(this.btnSearchPatientNo2_Click);
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            // RoomAllotment
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.tabControl1);
            this.Name = "RoomAllotment";
            this.Text = "Room Allotment";
            this.Load += new System.EventHandler(this.RoomAttachment_Load);
        }

        #endregion
    }
}
