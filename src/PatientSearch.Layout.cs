namespace Welsaren
{
    partial class PatientSearch
    {
        /// <summary>
        /// Plain layout: every control that the code uses, in the order the fields are declared,
        /// placed a row at a time (on the tab page of the number that ends its name, if any).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.g1 = new Welsaren.WidthGridView();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.optName = new System.Windows.Forms.RadioButton();
            this.optPatientNo = new System.Windows.Forms.RadioButton();
            this.dtpFromDate = new Welsaren.DateTextPicker();
            this.dtpToDate = new Welsaren.DateTextPicker();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkAge = new System.Windows.Forms.CheckBox();
            this.nudAgeTo = new System.Windows.Forms.NumericUpDown();
            this.nudAgeFrom = new System.Windows.Forms.NumericUpDown();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkFemale = new System.Windows.Forms.CheckBox();
            this.chkMale = new System.Windows.Forms.CheckBox();
            this.cmbModifiedBy = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.City = new System.Windows.Forms.Label();
            this.chkOp = new System.Windows.Forms.CheckBox();
            this.chkIp = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPatientNoFrom = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPatient2 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.chkDate2 = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.dtpToDate2 = new Welsaren.DateTextPicker();
            this.dtpFromDate2 = new Welsaren.DateTextPicker();
            this.label33 = new System.Windows.Forms.Label();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.g2 = new Welsaren.WidthGridView();
            this.txtPatientNoTo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.button8 = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkOrderByNo2 = new System.Windows.Forms.CheckBox();
            this.chkExternal = new System.Windows.Forms.CheckBox();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnExporttoExcel = new System.Windows.Forms.Button();
            this.btnPrintPdf = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.optRegnDate = new System.Windows.Forms.RadioButton();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.optOp3 = new System.Windows.Forms.RadioButton();
            this.optExternal3 = new System.Windows.Forms.RadioButton();
            this.optIp3 = new System.Windows.Forms.RadioButton();
            this.btnOk3 = new System.Windows.Forms.Button();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new Welsaren.DateTextPicker();
            this.dateTimePicker2 = new Welsaren.DateTextPicker();
            this.dateTimePicker3 = new Welsaren.DateTextPicker();
            this.chkCategory3 = new System.Windows.Forms.CheckBox();
            this.chkCaseSearch3 = new System.Windows.Forms.CheckBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.chkShiowIP3 = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.chkCaseRegn3 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpAgeTo = new Welsaren.DateTextPicker();
            this.dtpDays = new Welsaren.DateTextPicker();
            this.dtpAgeFrom = new Welsaren.DateTextPicker();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.g4 = new Welsaren.WidthGridView();
            this.tabRemove4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkOrderByNo4 = new System.Windows.Forms.CheckBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnRemove4 = new System.Windows.Forms.Button();
            this.txtMonths4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkFullInactive4 = new System.Windows.Forms.CheckBox();
            this.btnPrint4 = new System.Windows.Forms.Button();
            this.bgWorker4 = new System.ComponentModel.BackgroundWorker();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.txtRecords3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker4.WorkerReportsProgress = true;
            //
            // txtPatient
            //
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Location = new System.Drawing.Point(162, 6);
            this.txtPatient.Size = new System.Drawing.Size(150, 24);
            //
            // lblPatient
            //
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Location = new System.Drawing.Point(6, 6);
            this.lblPatient.Size = new System.Drawing.Size(150, 24);
            this.lblPatient.Text = "Patient";
            //
            // cmbPlace
            //
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Location = new System.Drawing.Point(318, 6);
            this.cmbPlace.Size = new System.Drawing.Size(150, 24);
            //
            // label2
            //
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Size = new System.Drawing.Size(150, 24);
            this.label2.Text = "";
            //
            // g1
            //
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(6, 34);
            this.g1.Size = new System.Drawing.Size(960, 200);
            //
            // txtPatientNo
            //
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Location = new System.Drawing.Point(162, 240);
            this.txtPatientNo.Size = new System.Drawing.Size(150, 24);
            //
            // lblPatientNo
            //
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Location = new System.Drawing.Point(6, 240);
            this.lblPatientNo.Size = new System.Drawing.Size(150, 24);
            this.lblPatientNo.Text = "Patient No";
            //
            // optName
            //
            this.optName.Name = "optName";
            this.optName.Location = new System.Drawing.Point(318, 240);
            this.optName.Size = new System.Drawing.Size(150, 24);
            this.optName.Text = "Name";
            this.optName.Checked = true;
            //
            // optPatientNo
            //
            this.optPatientNo.Name = "optPatientNo";
            this.optPatientNo.Location = new System.Drawing.Point(474, 240);
            this.optPatientNo.Size = new System.Drawing.Size(150, 24);
            this.optPatientNo.Text = "Patient No";
            //
            // dtpFromDate
            //
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Location = new System.Drawing.Point(630, 380);
            this.dtpFromDate.Size = new System.Drawing.Size(150, 24);
            //
            // dtpToDate
            //
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Location = new System.Drawing.Point(786, 380);
            this.dtpToDate.Size = new System.Drawing.Size(150, 24);
            //
            // cmbCategory
            //
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Location = new System.Drawing.Point(162, 268);
            this.cmbCategory.Size = new System.Drawing.Size(150, 24);
            //
            // label16
            //
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(6, 268);
            this.label16.Size = new System.Drawing.Size(150, 24);
            this.label16.Text = "Category";
            //
            // chkAge
            //
            this.chkAge.Name = "chkAge";
            this.chkAge.Location = new System.Drawing.Point(318, 268);
            this.chkAge.Size = new System.Drawing.Size(150, 24);
            this.chkAge.Text = "Age";
            //
            // nudAgeTo
            //
            this.nudAgeTo.Name = "nudAgeTo";
            this.nudAgeTo.Location = new System.Drawing.Point(630, 268);
            this.nudAgeTo.Size = new System.Drawing.Size(150, 24);
            //
            // nudAgeFrom
            //
            this.nudAgeFrom.Name = "nudAgeFrom";
            this.nudAgeFrom.Location = new System.Drawing.Point(474, 268);
            this.nudAgeFrom.Size = new System.Drawing.Size(150, 24);
            //
            // txtIpNo
            //
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Location = new System.Drawing.Point(786, 268);
            this.txtIpNo.Size = new System.Drawing.Size(150, 24);
            //
            // label21
            //
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(6, 296);
            this.label21.Size = new System.Drawing.Size(150, 24);
            this.label21.Text = "";
            //
            // chkFemale
            //
            this.chkFemale.Name = "chkFemale";
            this.chkFemale.Location = new System.Drawing.Point(162, 296);
            this.chkFemale.Size = new System.Drawing.Size(150, 24);
            this.chkFemale.Text = "Female";
            //
            // chkMale
            //
            this.chkMale.Name = "chkMale";
            this.chkMale.Location = new System.Drawing.Point(318, 296);
            this.chkMale.Size = new System.Drawing.Size(150, 24);
            this.chkMale.Text = "Male";
            //
            // cmbModifiedBy
            //
            this.cmbModifiedBy.Name = "cmbModifiedBy";
            this.cmbModifiedBy.Location = new System.Drawing.Point(630, 296);
            this.cmbModifiedBy.Size = new System.Drawing.Size(150, 24);
            //
            // label7
            //
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(474, 296);
            this.label7.Size = new System.Drawing.Size(150, 24);
            this.label7.Text = "Modified By";
            //
            // txtPhoneNo
            //
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Location = new System.Drawing.Point(786, 296);
            this.txtPhoneNo.Size = new System.Drawing.Size(150, 24);
            //
            // label6
            //
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(6, 324);
            this.label6.Size = new System.Drawing.Size(150, 24);
            this.label6.Text = "";
            //
            // cmbDoctor
            //
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Location = new System.Drawing.Point(318, 324);
            this.cmbDoctor.Size = new System.Drawing.Size(150, 24);
            //
            // label5
            //
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(162, 324);
            this.label5.Size = new System.Drawing.Size(150, 24);
            this.label5.Text = "Doctor";
            //
            // cmbCity
            //
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Location = new System.Drawing.Point(630, 324);
            this.cmbCity.Size = new System.Drawing.Size(150, 24);
            //
            // City
            //
            this.City.Name = "City";
            this.City.Location = new System.Drawing.Point(474, 324);
            this.City.Size = new System.Drawing.Size(150, 24);
            this.City.Text = "City";
            //
            // chkOp
            //
            this.chkOp.Name = "chkOp";
            this.chkOp.Location = new System.Drawing.Point(786, 324);
            this.chkOp.Size = new System.Drawing.Size(150, 24);
            this.chkOp.Text = "Op";
            //
            // chkIp
            //
            this.chkIp.Name = "chkIp";
            this.chkIp.Location = new System.Drawing.Point(6, 352);
            this.chkIp.Size = new System.Drawing.Size(150, 24);
            this.chkIp.Text = "Ip";
            //
            // txtHeading
            //
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Location = new System.Drawing.Point(318, 352);
            this.txtHeading.Size = new System.Drawing.Size(150, 24);
            //
            // lblHeading
            //
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Location = new System.Drawing.Point(162, 352);
            this.lblHeading.Size = new System.Drawing.Size(150, 24);
            this.lblHeading.Text = "Heading";
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Location = new System.Drawing.Point(162, 6);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(150, 24);
            //
            // tabMain
            //
            this.tabMain.Name = "tabMain";
            this.tabMain.Location = new System.Drawing.Point(474, 352);
            this.tabMain.Size = new System.Drawing.Size(150, 24);
            //
            // tableLayoutPanel5
            //
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Location = new System.Drawing.Point(630, 352);
            this.tableLayoutPanel5.Size = new System.Drawing.Size(150, 24);
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel4.Size = new System.Drawing.Size(150, 24);
            //
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Location = new System.Drawing.Point(786, 352);
            this.tableLayoutPanel6.Size = new System.Drawing.Size(150, 24);
            //
            // tableLayoutPanel7
            //
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.Location = new System.Drawing.Point(6, 380);
            this.tableLayoutPanel7.Size = new System.Drawing.Size(150, 24);
            //
            // label1
            //
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(162, 380);
            this.label1.Size = new System.Drawing.Size(150, 24);
            this.label1.Text = "Address";
            //
            // txtAddress
            //
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Location = new System.Drawing.Point(318, 380);
            this.txtAddress.Size = new System.Drawing.Size(150, 24);
            //
            // chkDate
            //
            this.chkDate.Name = "chkDate";
            this.chkDate.Location = new System.Drawing.Point(474, 380);
            this.chkDate.Size = new System.Drawing.Size(150, 24);
            this.chkDate.Text = "Date";
            //
            // button1
            //
            this.button1.Name = "button1";
            this.button1.Location = new System.Drawing.Point(630, 240);
            this.button1.Size = new System.Drawing.Size(150, 24);
            this.button1.Text = "Button";
            this.button1.Visible = false;
            //
            // tabControl1
            //
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tabPage1
            //
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Page 1";
            this.tabPage1.AutoScroll = true;
            //
            // tabPage2
            //
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Page 2";
            this.tabPage2.AutoScroll = true;
            //
            // tabMain2
            //
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.Location = new System.Drawing.Point(318, 6);
            this.tabMain2.Size = new System.Drawing.Size(150, 24);
            //
            // tableLayoutPanel10
            //
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Location = new System.Drawing.Point(786, 240);
            this.tableLayoutPanel10.Size = new System.Drawing.Size(150, 24);
            //
            // label12
            //
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(6, 408);
            this.label12.Size = new System.Drawing.Size(150, 24);
            this.label12.Text = "";
            //
            // txtPatientNoFrom
            //
            this.txtPatientNoFrom.Name = "txtPatientNoFrom";
            this.txtPatientNoFrom.Location = new System.Drawing.Point(318, 408);
            this.txtPatientNoFrom.Size = new System.Drawing.Size(150, 24);
            //
            // label15
            //
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(162, 408);
            this.label15.Size = new System.Drawing.Size(150, 24);
            this.label15.Text = "From";
            //
            // txtPatient2
            //
            this.txtPatient2.Name = "txtPatient2";
            this.txtPatient2.Location = new System.Drawing.Point(474, 6);
            this.txtPatient2.Size = new System.Drawing.Size(150, 24);
            //
            // btnSearch2
            //
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Location = new System.Drawing.Point(630, 6);
            this.btnSearch2.Size = new System.Drawing.Size(150, 24);
            this.btnSearch2.Text = "Search";
            //
            // groupBox12
            //
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Location = new System.Drawing.Point(474, 408);
            this.groupBox12.Size = new System.Drawing.Size(150, 24);
            this.groupBox12.Text = "";
            //
            // tableLayoutPanel15
            //
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.Location = new System.Drawing.Point(630, 408);
            this.tableLayoutPanel15.Size = new System.Drawing.Size(150, 24);
            //
            // chkDate2
            //
            this.chkDate2.Name = "chkDate2";
            this.chkDate2.Location = new System.Drawing.Point(786, 6);
            this.chkDate2.Size = new System.Drawing.Size(150, 24);
            this.chkDate2.Text = "Date";
            //
            // label32
            //
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(786, 408);
            this.label32.Size = new System.Drawing.Size(150, 24);
            this.label32.Text = "";
            //
            // dtpToDate2
            //
            this.dtpToDate2.Name = "dtpToDate2";
            this.dtpToDate2.Location = new System.Drawing.Point(6, 34);
            this.dtpToDate2.Size = new System.Drawing.Size(150, 24);
            //
            // dtpFromDate2
            //
            this.dtpFromDate2.Name = "dtpFromDate2";
            this.dtpFromDate2.Location = new System.Drawing.Point(162, 34);
            this.dtpFromDate2.Size = new System.Drawing.Size(150, 24);
            //
            // label33
            //
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(6, 436);
            this.label33.Size = new System.Drawing.Size(150, 24);
            this.label33.Text = "";
            //
            // checkBox8
            //
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Location = new System.Drawing.Point(162, 436);
            this.checkBox8.Size = new System.Drawing.Size(150, 24);
            this.checkBox8.Text = "Check Box";
            this.checkBox8.Visible = false;
            //
            // groupBox13
            //
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Location = new System.Drawing.Point(318, 436);
            this.groupBox13.Size = new System.Drawing.Size(150, 24);
            this.groupBox13.Text = "";
            //
            // radioButton1
            //
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Location = new System.Drawing.Point(474, 436);
            this.radioButton1.Size = new System.Drawing.Size(150, 24);
            this.radioButton1.Text = "Radio Button";
            this.radioButton1.Visible = false;
            //
            // radioButton2
            //
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Location = new System.Drawing.Point(318, 34);
            this.radioButton2.Size = new System.Drawing.Size(150, 24);
            this.radioButton2.Text = "Radio Button";
            this.radioButton2.Visible = false;
            //
            // g2
            //
            this.g2.Name = "g2";
            this.g2.Location = new System.Drawing.Point(6, 62);
            this.g2.Size = new System.Drawing.Size(960, 200);
            //
            // txtPatientNoTo
            //
            this.txtPatientNoTo.Name = "txtPatientNoTo";
            this.txtPatientNoTo.Location = new System.Drawing.Point(786, 436);
            this.txtPatientNoTo.Size = new System.Drawing.Size(150, 24);
            //
            // label9
            //
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(630, 436);
            this.label9.Size = new System.Drawing.Size(150, 24);
            this.label9.Text = "To";
            //
            // label17
            //
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(6, 464);
            this.label17.Size = new System.Drawing.Size(150, 24);
            this.label17.Text = "";
            //
            // linkLabel1
            //
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Location = new System.Drawing.Point(162, 464);
            this.linkLabel1.Size = new System.Drawing.Size(150, 24);
            this.linkLabel1.Text = "Display S# [Help?]";
            //
            // button8
            //
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(318, 464);
            this.button8.Size = new System.Drawing.Size(150, 24);
            this.button8.Text = "Button";
            this.button8.Visible = false;
            //
            // btnOK
            //
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new System.Drawing.Point(474, 464);
            this.btnOK.Size = new System.Drawing.Size(150, 24);
            this.btnOK.Text = "OK";
            //
            // chkOrderByNo2
            //
            this.chkOrderByNo2.Name = "chkOrderByNo2";
            this.chkOrderByNo2.Location = new System.Drawing.Point(6, 268);
            this.chkOrderByNo2.Size = new System.Drawing.Size(150, 24);
            this.chkOrderByNo2.Text = "Order By No";
            //
            // chkExternal
            //
            this.chkExternal.Name = "chkExternal";
            this.chkExternal.Location = new System.Drawing.Point(630, 464);
            this.chkExternal.Size = new System.Drawing.Size(150, 24);
            this.chkExternal.Text = "External";
            //
            // tabBottom
            //
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.Location = new System.Drawing.Point(786, 464);
            this.tabBottom.Size = new System.Drawing.Size(150, 24);
            //
            // btnHelp
            //
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Location = new System.Drawing.Point(6, 492);
            this.btnHelp.Size = new System.Drawing.Size(150, 24);
            this.btnHelp.Text = "Help";
            //
            // btnExporttoExcel
            //
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Location = new System.Drawing.Point(162, 492);
            this.btnExporttoExcel.Size = new System.Drawing.Size(150, 24);
            this.btnExporttoExcel.Text = "Export to Excel";
            //
            // btnPrintPdf
            //
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Location = new System.Drawing.Point(318, 492);
            this.btnPrintPdf.Size = new System.Drawing.Size(150, 24);
            this.btnPrintPdf.Text = "Print Pdf";
            //
            // label8
            //
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(474, 492);
            this.label8.Size = new System.Drawing.Size(150, 24);
            this.label8.Text = "";
            //
            // btnClose
            //
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(630, 492);
            this.btnClose.Size = new System.Drawing.Size(150, 24);
            this.btnClose.Text = "Close";
            //
            // btnSearch
            //
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Location = new System.Drawing.Point(786, 492);
            this.btnSearch.Size = new System.Drawing.Size(150, 24);
            this.btnSearch.Text = "Search";
            //
            // tabPage3
            //
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Page 3";
            this.tabPage3.AutoScroll = true;
            //
            // label13
            //
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(6, 520);
            this.label13.Size = new System.Drawing.Size(150, 24);
            this.label13.Text = "";
            //
            // optRegnDate
            //
            this.optRegnDate.Name = "optRegnDate";
            this.optRegnDate.Location = new System.Drawing.Point(162, 520);
            this.optRegnDate.Size = new System.Drawing.Size(150, 24);
            this.optRegnDate.Text = "Regn Date";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Location = new System.Drawing.Point(318, 520);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 24);
            //
            // optOp3
            //
            this.optOp3.Name = "optOp3";
            this.optOp3.Location = new System.Drawing.Point(6, 6);
            this.optOp3.Size = new System.Drawing.Size(150, 24);
            this.optOp3.Text = "Op";
            //
            // optExternal3
            //
            this.optExternal3.Name = "optExternal3";
            this.optExternal3.Location = new System.Drawing.Point(162, 6);
            this.optExternal3.Size = new System.Drawing.Size(150, 24);
            this.optExternal3.Text = "External";
            //
            // optIp3
            //
            this.optIp3.Name = "optIp3";
            this.optIp3.Location = new System.Drawing.Point(318, 6);
            this.optIp3.Size = new System.Drawing.Size(150, 24);
            this.optIp3.Text = "Ip";
            //
            // btnOk3
            //
            this.btnOk3.Name = "btnOk3";
            this.btnOk3.Location = new System.Drawing.Point(474, 6);
            this.btnOk3.Size = new System.Drawing.Size(150, 24);
            this.btnOk3.Text = "Ok";
            //
            // tabMain3
            //
            this.tabMain3.Name = "tabMain3";
            this.tabMain3.Location = new System.Drawing.Point(630, 6);
            this.tabMain3.Size = new System.Drawing.Size(150, 24);
            //
            // panel2
            //
            this.panel2.Name = "panel2";
            this.panel2.Location = new System.Drawing.Point(162, 268);
            this.panel2.Size = new System.Drawing.Size(150, 24);
            //
            // dateTimePicker1
            //
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Location = new System.Drawing.Point(474, 520);
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 24);
            //
            // dateTimePicker2
            //
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Location = new System.Drawing.Point(318, 268);
            this.dateTimePicker2.Size = new System.Drawing.Size(150, 24);
            //
            // dateTimePicker3
            //
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Location = new System.Drawing.Point(786, 6);
            this.dateTimePicker3.Size = new System.Drawing.Size(150, 24);
            //
            // chkCategory3
            //
            this.chkCategory3.Name = "chkCategory3";
            this.chkCategory3.Location = new System.Drawing.Point(6, 34);
            this.chkCategory3.Size = new System.Drawing.Size(150, 24);
            this.chkCategory3.Text = "Category";
            //
            // chkCaseSearch3
            //
            this.chkCaseSearch3.Name = "chkCaseSearch3";
            this.chkCaseSearch3.Location = new System.Drawing.Point(162, 34);
            this.chkCaseSearch3.Size = new System.Drawing.Size(150, 24);
            this.chkCaseSearch3.Text = "Case Search";
            //
            // radioButton3
            //
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Location = new System.Drawing.Point(318, 34);
            this.radioButton3.Size = new System.Drawing.Size(150, 24);
            this.radioButton3.Text = "Radio Button";
            this.radioButton3.Visible = false;
            //
            // radioButton4
            //
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Location = new System.Drawing.Point(162, 6);
            this.radioButton4.Size = new System.Drawing.Size(150, 24);
            this.radioButton4.Text = "Radio Button";
            this.radioButton4.Visible = false;
            //
            // radioButton5
            //
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Location = new System.Drawing.Point(630, 520);
            this.radioButton5.Size = new System.Drawing.Size(150, 24);
            this.radioButton5.Text = "Radio Button";
            this.radioButton5.Visible = false;
            //
            // button2
            //
            this.button2.Name = "button2";
            this.button2.Location = new System.Drawing.Point(474, 268);
            this.button2.Size = new System.Drawing.Size(150, 24);
            this.button2.Text = "Button";
            this.button2.Visible = false;
            //
            // chkShiowIP3
            //
            this.chkShiowIP3.Name = "chkShiowIP3";
            this.chkShiowIP3.Location = new System.Drawing.Point(474, 34);
            this.chkShiowIP3.Size = new System.Drawing.Size(150, 24);
            this.chkShiowIP3.Text = "Shiow IP";
            //
            // button3
            //
            this.button3.Name = "button3";
            this.button3.Location = new System.Drawing.Point(630, 34);
            this.button3.Size = new System.Drawing.Size(150, 24);
            this.button3.Text = "Hospital Settings";
            //
            // chkCaseRegn3
            //
            this.chkCaseRegn3.Name = "chkCaseRegn3";
            this.chkCaseRegn3.Location = new System.Drawing.Point(786, 34);
            this.chkCaseRegn3.Size = new System.Drawing.Size(150, 24);
            this.chkCaseRegn3.Text = "Case Regn";
            //
            // panel1
            //
            this.panel1.Name = "panel1";
            this.panel1.Location = new System.Drawing.Point(786, 520);
            this.panel1.Size = new System.Drawing.Size(150, 24);
            //
            // dtpAgeTo
            //
            this.dtpAgeTo.Name = "dtpAgeTo";
            this.dtpAgeTo.Location = new System.Drawing.Point(6, 548);
            this.dtpAgeTo.Size = new System.Drawing.Size(150, 24);
            //
            // dtpDays
            //
            this.dtpDays.Name = "dtpDays";
            this.dtpDays.Location = new System.Drawing.Point(162, 548);
            this.dtpDays.Size = new System.Drawing.Size(150, 24);
            //
            // dtpAgeFrom
            //
            this.dtpAgeFrom.Name = "dtpAgeFrom";
            this.dtpAgeFrom.Location = new System.Drawing.Point(318, 548);
            this.dtpAgeFrom.Size = new System.Drawing.Size(150, 24);
            //
            // cmbNationality
            //
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Location = new System.Drawing.Point(474, 548);
            this.cmbNationality.Size = new System.Drawing.Size(150, 24);
            //
            // cmbState
            //
            this.cmbState.Name = "cmbState";
            this.cmbState.Location = new System.Drawing.Point(786, 548);
            this.cmbState.Size = new System.Drawing.Size(150, 24);
            //
            // lblState
            //
            this.lblState.Name = "lblState";
            this.lblState.Location = new System.Drawing.Point(630, 548);
            this.lblState.Size = new System.Drawing.Size(150, 24);
            this.lblState.Text = "State";
            //
            // label3
            //
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Size = new System.Drawing.Size(150, 24);
            this.label3.Text = "Records";
            //
            // tabPage4
            //
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Page 4";
            this.tabPage4.AutoScroll = true;
            //
            // tabMain4
            //
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.Location = new System.Drawing.Point(318, 6);
            this.tabMain4.Size = new System.Drawing.Size(648, 24);  // to the grid's right edge: the grid's columns are shares of its width
            //
            // g4
            //
            this.g4.Name = "g4";
            this.g4.Location = new System.Drawing.Point(6, 34);
            this.g4.Size = new System.Drawing.Size(960, 200);
            //
            // tabRemove4
            //
            this.tabRemove4.Name = "tabRemove4";
            this.tabRemove4.Location = new System.Drawing.Point(6, 240);
            this.tabRemove4.Size = new System.Drawing.Size(150, 24);
            //
            // chkOrderByNo4
            //
            this.chkOrderByNo4.Name = "chkOrderByNo4";
            this.chkOrderByNo4.Location = new System.Drawing.Point(162, 240);
            this.chkOrderByNo4.Size = new System.Drawing.Size(150, 24);
            this.chkOrderByNo4.Text = "Order By No";
            //
            // btnSearch4
            //
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Location = new System.Drawing.Point(318, 240);
            this.btnSearch4.Size = new System.Drawing.Size(150, 24);
            this.btnSearch4.Text = "Search";
            //
            // button5
            //
            this.button5.Name = "button5";
            this.button5.Location = new System.Drawing.Point(6, 576);
            this.button5.Size = new System.Drawing.Size(150, 24);
            this.button5.Text = "Button";
            this.button5.Visible = false;
            //
            // btnRemove4
            //
            this.btnRemove4.Name = "btnRemove4";
            this.btnRemove4.Location = new System.Drawing.Point(474, 240);
            this.btnRemove4.Size = new System.Drawing.Size(150, 24);
            this.btnRemove4.Text = "Remove";
            //
            // txtMonths4
            //
            this.txtMonths4.Name = "txtMonths4";
            this.txtMonths4.Location = new System.Drawing.Point(630, 240);
            this.txtMonths4.Size = new System.Drawing.Size(150, 24);
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(786, 240);
            this.label4.Size = new System.Drawing.Size(150, 24);
            this.label4.Text = "Months";
            //
            // label14
            //
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(162, 576);
            this.label14.Size = new System.Drawing.Size(150, 24);
            this.label14.Text = "";
            //
            // chkFullInactive4
            //
            this.chkFullInactive4.Name = "chkFullInactive4";
            this.chkFullInactive4.Location = new System.Drawing.Point(6, 268);
            this.chkFullInactive4.Size = new System.Drawing.Size(150, 24);
            this.chkFullInactive4.Text = "Full Inactive";
            //
            // btnPrint4
            //
            this.btnPrint4.Name = "btnPrint4";
            this.btnPrint4.Location = new System.Drawing.Point(162, 268);
            this.btnPrint4.Size = new System.Drawing.Size(150, 24);
            this.btnPrint4.Text = "Print";
            //
            // label10
            //
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(318, 576);
            this.label10.Size = new System.Drawing.Size(150, 24);
            this.label10.Text = "";
            //
            // txtRecords3
            //
            this.txtRecords3.Name = "txtRecords3";
            this.txtRecords3.Location = new System.Drawing.Point(162, 62);
            this.txtRecords3.Size = new System.Drawing.Size(150, 24);
            this.tabPage1.Controls.Add(this.txtPatient);
            this.tabPage1.Controls.Add(this.lblPatient);
            this.tabPage1.Controls.Add(this.cmbPlace);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.txtPatientNo);
            this.tabPage1.Controls.Add(this.lblPatientNo);
            this.tabPage1.Controls.Add(this.optName);
            this.tabPage1.Controls.Add(this.optPatientNo);
            this.tabPage1.Controls.Add(this.dtpFromDate);
            this.tabPage1.Controls.Add(this.dtpToDate);
            this.tabPage1.Controls.Add(this.cmbCategory);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.chkAge);
            this.tabPage1.Controls.Add(this.nudAgeTo);
            this.tabPage1.Controls.Add(this.nudAgeFrom);
            this.tabPage1.Controls.Add(this.txtIpNo);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.chkFemale);
            this.tabPage1.Controls.Add(this.chkMale);
            this.tabPage1.Controls.Add(this.cmbModifiedBy);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtPhoneNo);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cmbDoctor);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cmbCity);
            this.tabPage1.Controls.Add(this.City);
            this.tabPage1.Controls.Add(this.chkOp);
            this.tabPage1.Controls.Add(this.chkIp);
            this.tabPage1.Controls.Add(this.txtHeading);
            this.tabPage1.Controls.Add(this.lblHeading);
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Controls.Add(this.tableLayoutPanel5);
            this.tabPage4.Controls.Add(this.tableLayoutPanel4);
            this.tabPage1.Controls.Add(this.tableLayoutPanel6);
            this.tabPage1.Controls.Add(this.tableLayoutPanel7);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtAddress);
            this.tabPage1.Controls.Add(this.chkDate);
            this.tabPage1.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage1.Controls.Add(this.tableLayoutPanel10);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtPatientNoFrom);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtPatient2);
            this.tabPage2.Controls.Add(this.btnSearch2);
            this.tabPage1.Controls.Add(this.groupBox12);
            this.tabPage1.Controls.Add(this.tableLayoutPanel15);
            this.tabPage2.Controls.Add(this.chkDate2);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.dtpToDate2);
            this.tabPage2.Controls.Add(this.dtpFromDate2);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.checkBox8);
            this.tabPage1.Controls.Add(this.groupBox13);
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage2.Controls.Add(this.radioButton2);
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage1.Controls.Add(this.txtPatientNoTo);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.button8);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage2.Controls.Add(this.chkOrderByNo2);
            this.tabPage1.Controls.Add(this.chkExternal);
            this.tabPage1.Controls.Add(this.tabBottom);
            this.tabPage1.Controls.Add(this.btnHelp);
            this.tabPage1.Controls.Add(this.btnExporttoExcel);
            this.tabPage1.Controls.Add(this.btnPrintPdf);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.optRegnDate);
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage3.Controls.Add(this.optOp3);
            this.tabPage3.Controls.Add(this.optExternal3);
            this.tabPage3.Controls.Add(this.optIp3);
            this.tabPage3.Controls.Add(this.btnOk3);
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage2.Controls.Add(this.dateTimePicker2);
            this.tabPage3.Controls.Add(this.dateTimePicker3);
            this.tabPage3.Controls.Add(this.chkCategory3);
            this.tabPage3.Controls.Add(this.chkCaseSearch3);
            this.tabPage3.Controls.Add(this.radioButton3);
            this.tabPage4.Controls.Add(this.radioButton4);
            this.tabPage1.Controls.Add(this.radioButton5);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.chkShiowIP3);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.chkCaseRegn3);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.dtpAgeTo);
            this.tabPage1.Controls.Add(this.dtpDays);
            this.tabPage1.Controls.Add(this.dtpAgeFrom);
            this.tabPage1.Controls.Add(this.cmbNationality);
            this.tabPage1.Controls.Add(this.cmbState);
            this.tabPage1.Controls.Add(this.lblState);
            this.tabPage3.Controls.Add(this.label3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabPage4.Controls.Add(this.tabMain4);
            this.tabPage4.Controls.Add(this.g4);
            this.tabPage4.Controls.Add(this.tabRemove4);
            this.tabPage4.Controls.Add(this.chkOrderByNo4);
            this.tabPage4.Controls.Add(this.btnSearch4);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage4.Controls.Add(this.btnRemove4);
            this.tabPage4.Controls.Add(this.txtMonths4);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.chkFullInactive4);
            this.tabPage4.Controls.Add(this.btnPrint4);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.txtRecords3);
            this.Load += new System.EventHandler(this.PatientSearch_Load);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.txtIpNo.Leave += new System.EventHandler(this.txtIpNo_Leave);
            this.btnExporttoExcel.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            this.nudAgeFrom.ValueChanged += new System.EventHandler(this.nudAgeFrom_ValueChanged);
            this.nudAgeTo.ValueChanged += new System.EventHandler(this.nudAgeTo_ValueChanged);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.txtIpNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIpNo_KeyPress);
            this.btnPrintPdf.Click += new System.EventHandler(this.btnPrintPdf_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.cmbNationality.SelectedIndexChanged += new System.EventHandler(this.cmbNationality_SelectedIndexChanged);
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.cmbState_SelectedIndexChanged);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.g2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g2_EditingControlShowing);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.txtPatientNoFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNoFrom_KeyPress);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.btnOk3.Click += new System.EventHandler(this.btnOk3_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            this.bgWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker4_DoWork);
            this.bgWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker4_RunWorkerCompleted);
            this.btnRemove4.Click += new System.EventHandler(this.btnRemove4_Click);
            this.btnPrint4.Click += new System.EventHandler(this.btnPrint4_Click);
            this.btnSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            //
            // PatientSearch
            //
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Name = "PatientSearch";
            this.Text = "Patient Search";
            this.ResumeLayout(false);
        }
    }
}
