namespace Welsaren
{
    partial class ServiceRequest
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gpbLab;
        private System.Windows.Forms.GroupBox gpb2;
        private System.Windows.Forms.GroupBox gpb3;
        private System.Windows.Forms.GroupBox gpb4;
        private System.Windows.Forms.GroupBox gpb5;
        private System.Windows.Forms.GroupBox gpb6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.CheckBox chkMyEntries;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.Label lblPatient8;
        private System.Windows.Forms.Label lblLastVisit;
        private System.Windows.Forms.PictureBox pbDropBox;
        private System.Windows.Forms.LinkLabel lnkHelp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSession;
        private System.Windows.Forms.CheckBox chkMyEntries2;
        private System.Windows.Forms.ComboBox cmbTestGroup;
        private System.Windows.Forms.ComboBox cmbTestName;
        private System.Windows.Forms.DateTimePicker dtpLabDate;
        private System.Windows.Forms.CheckedListBox chkGroupTest;
        private System.Windows.Forms.CheckedListBox chkSingleTest;
        private System.Windows.Forms.TextBox txtRequest1;
        private System.Windows.Forms.TextBox txtRemarks1;
        private System.Windows.Forms.ComboBox cmbService2;
        private System.Windows.Forms.ComboBox cmbSubService2;
        private System.Windows.Forms.DateTimePicker dtpRadioDate;
        private System.Windows.Forms.TextBox txtRequest2;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.ComboBox cmbService3;
        private System.Windows.Forms.ComboBox cmbSubService3;
        private System.Windows.Forms.DateTimePicker dtpMinorDate;
        private System.Windows.Forms.TextBox txtRequest3;
        private System.Windows.Forms.TextBox txtRemarks3;
        private System.Windows.Forms.ComboBox cmbService4;
        private System.Windows.Forms.ComboBox cmbSubService4;
        private System.Windows.Forms.DateTimePicker dtpOtherDate;
        private System.Windows.Forms.TextBox txtRequest4;
        private System.Windows.Forms.TextBox txtRemarks4;
        private System.Windows.Forms.ComboBox cmbService5;
        private System.Windows.Forms.ComboBox cmbSubService5;
        private System.Windows.Forms.CheckBox chkEmergency2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpProposedDate;
        private System.Windows.Forms.TextBox txtRequest5;
        private System.Windows.Forms.TextBox txtRemarks5;
        private System.Windows.Forms.ComboBox cmbDoctor2;
        private System.Windows.Forms.DateTimePicker dtpDate2;
        private System.Windows.Forms.ComboBox cmbSession2;
        private System.Windows.Forms.TextBox txtRequest6;
        private System.Windows.Forms.Label lblFeeMsg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnAddRequest;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPatientNo1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gpbLab = new System.Windows.Forms.GroupBox();
            this.gpb2 = new System.Windows.Forms.GroupBox();
            this.gpb3 = new System.Windows.Forms.GroupBox();
            this.gpb4 = new System.Windows.Forms.GroupBox();
            this.gpb5 = new System.Windows.Forms.GroupBox();
            this.gpb6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.chkMyEntries = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom = new Welsaren.DateTextPicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTo = new Welsaren.DateTextPicker();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.lblPatient8 = new System.Windows.Forms.Label();
            this.lblLastVisit = new System.Windows.Forms.Label();
            this.pbDropBox = new System.Windows.Forms.PictureBox();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.chkMyEntries2 = new System.Windows.Forms.CheckBox();
            this.cmbTestGroup = new System.Windows.Forms.ComboBox();
            this.cmbTestName = new System.Windows.Forms.ComboBox();
            this.dtpLabDate = new Welsaren.DateTextPicker();
            this.chkGroupTest = new System.Windows.Forms.CheckedListBox();
            this.chkSingleTest = new System.Windows.Forms.CheckedListBox();
            this.txtRequest1 = new System.Windows.Forms.TextBox();
            this.txtRemarks1 = new System.Windows.Forms.TextBox();
            this.cmbService2 = new System.Windows.Forms.ComboBox();
            this.cmbSubService2 = new System.Windows.Forms.ComboBox();
            this.dtpRadioDate = new Welsaren.DateTextPicker();
            this.txtRequest2 = new System.Windows.Forms.TextBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.cmbService3 = new System.Windows.Forms.ComboBox();
            this.cmbSubService3 = new System.Windows.Forms.ComboBox();
            this.dtpMinorDate = new Welsaren.DateTextPicker();
            this.txtRequest3 = new System.Windows.Forms.TextBox();
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.cmbService4 = new System.Windows.Forms.ComboBox();
            this.cmbSubService4 = new System.Windows.Forms.ComboBox();
            this.dtpOtherDate = new Welsaren.DateTextPicker();
            this.txtRequest4 = new System.Windows.Forms.TextBox();
            this.txtRemarks4 = new System.Windows.Forms.TextBox();
            this.cmbService5 = new System.Windows.Forms.ComboBox();
            this.cmbSubService5 = new System.Windows.Forms.ComboBox();
            this.chkEmergency2 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpProposedDate = new Welsaren.DateTextPicker();
            this.txtRequest5 = new System.Windows.Forms.TextBox();
            this.txtRemarks5 = new System.Windows.Forms.TextBox();
            this.cmbDoctor2 = new System.Windows.Forms.ComboBox();
            this.dtpDate2 = new Welsaren.DateTextPicker();
            this.cmbSession2 = new System.Windows.Forms.ComboBox();
            this.txtRequest6 = new System.Windows.Forms.TextBox();
            this.lblFeeMsg = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.btnAddRequest = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPatientNo1 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            // tab
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Size = new System.Drawing.Size(1000, 680);
            this.tab.Name = "tab";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Requests of the Day";
            this.tab.Controls.Add(this.tabPage1);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Service Request";
            this.tab.Controls.Add(this.tabPage3);
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Inbox";
            this.tab.Controls.Add(this.tabPage4);
            // gpbLab
            this.gpbLab.Location = new System.Drawing.Point(8, 64);
            this.gpbLab.Size = new System.Drawing.Size(480, 190);
            this.gpbLab.Name = "gpbLab";
            this.gpbLab.Text = "LAB";
            this.gpbLab.Tag = "0";
            this.tabPage3.Controls.Add(this.gpbLab);
            // gpb2
            this.gpb2.Location = new System.Drawing.Point(496, 64);
            this.gpb2.Size = new System.Drawing.Size(480, 110);
            this.gpb2.Name = "gpb2";
            this.gpb2.Text = "RADIOLOGY";
            this.gpb2.Tag = "0";
            this.tabPage3.Controls.Add(this.gpb2);
            // gpb3
            this.gpb3.Location = new System.Drawing.Point(496, 178);
            this.gpb3.Size = new System.Drawing.Size(480, 110);
            this.gpb3.Name = "gpb3";
            this.gpb3.Text = "MINOR PROCEDURES";
            this.gpb3.Tag = "0";
            this.tabPage3.Controls.Add(this.gpb3);
            // gpb4
            this.gpb4.Location = new System.Drawing.Point(8, 258);
            this.gpb4.Size = new System.Drawing.Size(480, 110);
            this.gpb4.Name = "gpb4";
            this.gpb4.Text = "OTHER TESTS";
            this.gpb4.Tag = "0";
            this.tabPage3.Controls.Add(this.gpb4);
            // gpb5
            this.gpb5.Location = new System.Drawing.Point(496, 292);
            this.gpb5.Size = new System.Drawing.Size(480, 110);
            this.gpb5.Name = "gpb5";
            this.gpb5.Text = "SURGERY";
            this.gpb5.Tag = "0";
            this.tabPage3.Controls.Add(this.gpb5);
            // gpb6
            this.gpb6.Location = new System.Drawing.Point(8, 372);
            this.gpb6.Size = new System.Drawing.Size(480, 110);
            this.gpb6.Name = "gpb6";
            this.gpb6.Text = "REFERRAL";
            this.gpb6.Tag = "0";
            this.tabPage3.Controls.Add(this.gpb6);
            // label1
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date";
            this.tabPage1.Controls.Add(this.label1);
            // dtpDate
            this.dtpDate.Location = new System.Drawing.Point(54, 8);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 2;
            this.tabPage1.Controls.Add(this.dtpDate);
            // chkMyEntries
            this.chkMyEntries.Location = new System.Drawing.Point(170, 11);
            this.chkMyEntries.Name = "chkMyEntries";
            this.chkMyEntries.Size = new System.Drawing.Size(100, 20);
            this.chkMyEntries.TabIndex = 3;
            this.chkMyEntries.Text = "My Entries";
            this.tabPage1.Controls.Add(this.chkMyEntries);
            // label2
            this.label2.Location = new System.Drawing.Point(276, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "From";
            this.tabPage1.Controls.Add(this.label2);
            // dtpFrom
            this.dtpFrom.Location = new System.Drawing.Point(322, 8);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpFrom.TabIndex = 5;
            this.tabPage1.Controls.Add(this.dtpFrom);
            // label3
            this.label3.Location = new System.Drawing.Point(438, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "To";
            this.tabPage1.Controls.Add(this.label3);
            // dtpTo
            this.dtpTo.Location = new System.Drawing.Point(474, 8);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpTo.TabIndex = 7;
            this.tabPage1.Controls.Add(this.dtpTo);
            // g1
            this.g1.Location = new System.Drawing.Point(8, 34);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(960, 500);
            this.g1.TabIndex = 8;
            this.tabPage1.Controls.Add(this.g1);
            // lblHelp
            this.lblHelp.Location = new System.Drawing.Point(8, 543);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(600, 20);
            this.lblHelp.TabIndex = 9;
            this.lblHelp.Text = "Click a patient in the list to raise his requests.";
            this.tabPage1.Controls.Add(this.lblHelp);
            // label4
            this.label4.Location = new System.Drawing.Point(8, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Patient#";
            this.tabPage3.Controls.Add(this.label4);
            // txtPatientNo
            this.txtPatientNo.Location = new System.Drawing.Point(74, 8);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(110, 20);
            this.txtPatientNo.TabIndex = 11;
            this.tabPage3.Controls.Add(this.txtPatientNo);
            // btnSearchPatientNo
            this.btnSearchPatientNo.Location = new System.Drawing.Point(190, 8);
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Size = new System.Drawing.Size(70, 24);
            this.btnSearchPatientNo.TabIndex = 12;
            this.btnSearchPatientNo.Text = "Search";
            this.tabPage3.Controls.Add(this.btnSearchPatientNo);
            // lblPatient8
            this.lblPatient8.Location = new System.Drawing.Point(266, 11);
            this.lblPatient8.Name = "lblPatient8";
            this.lblPatient8.Size = new System.Drawing.Size(300, 20);
            this.lblPatient8.TabIndex = 13;
            this.tabPage3.Controls.Add(this.lblPatient8);
            // lblLastVisit
            this.lblLastVisit.Location = new System.Drawing.Point(572, 11);
            this.lblLastVisit.Name = "lblLastVisit";
            this.lblLastVisit.Size = new System.Drawing.Size(250, 20);
            this.lblLastVisit.TabIndex = 14;
            this.tabPage3.Controls.Add(this.lblLastVisit);
            // pbDropBox
            this.pbDropBox.Location = new System.Drawing.Point(828, 8);
            this.pbDropBox.Name = "pbDropBox";
            this.pbDropBox.Size = new System.Drawing.Size(24, 20);
            this.pbDropBox.TabIndex = 15;
            this.tabPage3.Controls.Add(this.pbDropBox);
            // lnkHelp
            this.lnkHelp.Location = new System.Drawing.Point(858, 11);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(60, 20);
            this.lnkHelp.TabIndex = 16;
            this.lnkHelp.Text = "Help ?";
            this.tabPage3.Controls.Add(this.lnkHelp);
            // label5
            this.label5.Location = new System.Drawing.Point(8, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "Department";
            this.tabPage3.Controls.Add(this.label5);
            // cmbCategory
            this.cmbCategory.Location = new System.Drawing.Point(84, 38);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(160, 20);
            this.cmbCategory.TabIndex = 18;
            this.tabPage3.Controls.Add(this.cmbCategory);
            // label6
            this.label6.Location = new System.Drawing.Point(250, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.TabIndex = 19;
            this.label6.Text = "Doctor";
            this.tabPage3.Controls.Add(this.label6);
            // cmbDoctor
            this.cmbDoctor.Location = new System.Drawing.Point(301, 38);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(180, 20);
            this.cmbDoctor.TabIndex = 20;
            this.tabPage3.Controls.Add(this.cmbDoctor);
            // label7
            this.label7.Location = new System.Drawing.Point(487, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "Session";
            this.tabPage3.Controls.Add(this.label7);
            // cmbSession
            this.cmbSession.Location = new System.Drawing.Point(543, 38);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(110, 20);
            this.cmbSession.TabIndex = 22;
            this.tabPage3.Controls.Add(this.cmbSession);
            // chkMyEntries2
            this.chkMyEntries2.Location = new System.Drawing.Point(659, 41);
            this.chkMyEntries2.Name = "chkMyEntries2";
            this.chkMyEntries2.Size = new System.Drawing.Size(100, 20);
            this.chkMyEntries2.TabIndex = 23;
            this.chkMyEntries2.Text = "My Entries";
            this.tabPage3.Controls.Add(this.chkMyEntries2);
            // cmbTestGroup
            this.cmbTestGroup.Location = new System.Drawing.Point(8, 18);
            this.cmbTestGroup.Name = "cmbTestGroup";
            this.cmbTestGroup.Size = new System.Drawing.Size(150, 20);
            this.cmbTestGroup.TabIndex = 24;
            this.gpbLab.Controls.Add(this.cmbTestGroup);
            // cmbTestName
            this.cmbTestName.Location = new System.Drawing.Point(164, 18);
            this.cmbTestName.Name = "cmbTestName";
            this.cmbTestName.Size = new System.Drawing.Size(150, 20);
            this.cmbTestName.TabIndex = 25;
            this.gpbLab.Controls.Add(this.cmbTestName);
            // dtpLabDate
            this.dtpLabDate.Location = new System.Drawing.Point(320, 18);
            this.dtpLabDate.Name = "dtpLabDate";
            this.dtpLabDate.Size = new System.Drawing.Size(110, 20);
            this.dtpLabDate.TabIndex = 26;
            this.gpbLab.Controls.Add(this.dtpLabDate);
            // chkGroupTest
            this.chkGroupTest.Location = new System.Drawing.Point(8, 44);
            this.chkGroupTest.Name = "chkGroupTest";
            this.chkGroupTest.Size = new System.Drawing.Size(150, 80);
            this.chkGroupTest.TabIndex = 27;
            this.gpbLab.Controls.Add(this.chkGroupTest);
            // chkSingleTest
            this.chkSingleTest.Location = new System.Drawing.Point(164, 44);
            this.chkSingleTest.Name = "chkSingleTest";
            this.chkSingleTest.Size = new System.Drawing.Size(150, 80);
            this.chkSingleTest.TabIndex = 28;
            this.gpbLab.Controls.Add(this.chkSingleTest);
            // txtRequest1
            this.txtRequest1.Location = new System.Drawing.Point(8, 130);
            this.txtRequest1.Name = "txtRequest1";
            this.txtRequest1.Size = new System.Drawing.Size(300, 20);
            this.txtRequest1.TabIndex = 29;
            this.gpbLab.Controls.Add(this.txtRequest1);
            // txtRemarks1
            this.txtRemarks1.Location = new System.Drawing.Point(314, 130);
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks1.TabIndex = 30;
            this.gpbLab.Controls.Add(this.txtRemarks1);
            // cmbService2
            this.cmbService2.Location = new System.Drawing.Point(8, 18);
            this.cmbService2.Name = "cmbService2";
            this.cmbService2.Size = new System.Drawing.Size(150, 20);
            this.cmbService2.TabIndex = 31;
            this.gpb2.Controls.Add(this.cmbService2);
            // cmbSubService2
            this.cmbSubService2.Location = new System.Drawing.Point(164, 18);
            this.cmbSubService2.Name = "cmbSubService2";
            this.cmbSubService2.Size = new System.Drawing.Size(150, 20);
            this.cmbSubService2.TabIndex = 32;
            this.gpb2.Controls.Add(this.cmbSubService2);
            // dtpRadioDate
            this.dtpRadioDate.Location = new System.Drawing.Point(320, 18);
            this.dtpRadioDate.Name = "dtpRadioDate";
            this.dtpRadioDate.Size = new System.Drawing.Size(110, 20);
            this.dtpRadioDate.TabIndex = 33;
            this.gpb2.Controls.Add(this.dtpRadioDate);
            // txtRequest2
            this.txtRequest2.Location = new System.Drawing.Point(8, 44);
            this.txtRequest2.Name = "txtRequest2";
            this.txtRequest2.Size = new System.Drawing.Size(300, 20);
            this.txtRequest2.TabIndex = 34;
            this.gpb2.Controls.Add(this.txtRequest2);
            // txtRemarks2
            this.txtRemarks2.Location = new System.Drawing.Point(314, 44);
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks2.TabIndex = 35;
            this.gpb2.Controls.Add(this.txtRemarks2);
            // cmbService3
            this.cmbService3.Location = new System.Drawing.Point(8, 18);
            this.cmbService3.Name = "cmbService3";
            this.cmbService3.Size = new System.Drawing.Size(150, 20);
            this.cmbService3.TabIndex = 36;
            this.gpb3.Controls.Add(this.cmbService3);
            // cmbSubService3
            this.cmbSubService3.Location = new System.Drawing.Point(164, 18);
            this.cmbSubService3.Name = "cmbSubService3";
            this.cmbSubService3.Size = new System.Drawing.Size(150, 20);
            this.cmbSubService3.TabIndex = 37;
            this.gpb3.Controls.Add(this.cmbSubService3);
            // dtpMinorDate
            this.dtpMinorDate.Location = new System.Drawing.Point(320, 18);
            this.dtpMinorDate.Name = "dtpMinorDate";
            this.dtpMinorDate.Size = new System.Drawing.Size(110, 20);
            this.dtpMinorDate.TabIndex = 38;
            this.gpb3.Controls.Add(this.dtpMinorDate);
            // txtRequest3
            this.txtRequest3.Location = new System.Drawing.Point(8, 44);
            this.txtRequest3.Name = "txtRequest3";
            this.txtRequest3.Size = new System.Drawing.Size(300, 20);
            this.txtRequest3.TabIndex = 39;
            this.gpb3.Controls.Add(this.txtRequest3);
            // txtRemarks3
            this.txtRemarks3.Location = new System.Drawing.Point(314, 44);
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtRemarks3.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks3.TabIndex = 40;
            this.gpb3.Controls.Add(this.txtRemarks3);
            // cmbService4
            this.cmbService4.Location = new System.Drawing.Point(8, 18);
            this.cmbService4.Name = "cmbService4";
            this.cmbService4.Size = new System.Drawing.Size(150, 20);
            this.cmbService4.TabIndex = 41;
            this.gpb4.Controls.Add(this.cmbService4);
            // cmbSubService4
            this.cmbSubService4.Location = new System.Drawing.Point(164, 18);
            this.cmbSubService4.Name = "cmbSubService4";
            this.cmbSubService4.Size = new System.Drawing.Size(150, 20);
            this.cmbSubService4.TabIndex = 42;
            this.gpb4.Controls.Add(this.cmbSubService4);
            // dtpOtherDate
            this.dtpOtherDate.Location = new System.Drawing.Point(320, 18);
            this.dtpOtherDate.Name = "dtpOtherDate";
            this.dtpOtherDate.Size = new System.Drawing.Size(110, 20);
            this.dtpOtherDate.TabIndex = 43;
            this.gpb4.Controls.Add(this.dtpOtherDate);
            // txtRequest4
            this.txtRequest4.Location = new System.Drawing.Point(8, 44);
            this.txtRequest4.Name = "txtRequest4";
            this.txtRequest4.Size = new System.Drawing.Size(300, 20);
            this.txtRequest4.TabIndex = 44;
            this.gpb4.Controls.Add(this.txtRequest4);
            // txtRemarks4
            this.txtRemarks4.Location = new System.Drawing.Point(314, 44);
            this.txtRemarks4.Name = "txtRemarks4";
            this.txtRemarks4.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks4.TabIndex = 45;
            this.gpb4.Controls.Add(this.txtRemarks4);
            // cmbService5
            this.cmbService5.Location = new System.Drawing.Point(8, 18);
            this.cmbService5.Name = "cmbService5";
            this.cmbService5.Size = new System.Drawing.Size(150, 20);
            this.cmbService5.TabIndex = 46;
            this.gpb5.Controls.Add(this.cmbService5);
            // cmbSubService5
            this.cmbSubService5.Location = new System.Drawing.Point(164, 18);
            this.cmbSubService5.Name = "cmbSubService5";
            this.cmbSubService5.Size = new System.Drawing.Size(150, 20);
            this.cmbSubService5.TabIndex = 47;
            this.gpb5.Controls.Add(this.cmbSubService5);
            // chkEmergency2
            this.chkEmergency2.Location = new System.Drawing.Point(320, 21);
            this.chkEmergency2.Name = "chkEmergency2";
            this.chkEmergency2.Size = new System.Drawing.Size(90, 20);
            this.chkEmergency2.TabIndex = 48;
            this.chkEmergency2.Text = "Emergency";
            this.gpb5.Controls.Add(this.chkEmergency2);
            // label8
            this.label8.Location = new System.Drawing.Point(8, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.TabIndex = 49;
            this.label8.Text = "Proposed";
            this.gpb5.Controls.Add(this.label8);
            // dtpProposedDate
            this.dtpProposedDate.Location = new System.Drawing.Point(74, 44);
            this.dtpProposedDate.Name = "dtpProposedDate";
            this.dtpProposedDate.Size = new System.Drawing.Size(110, 20);
            this.dtpProposedDate.TabIndex = 50;
            this.gpb5.Controls.Add(this.dtpProposedDate);
            // txtRequest5
            this.txtRequest5.Location = new System.Drawing.Point(190, 44);
            this.txtRequest5.Name = "txtRequest5";
            this.txtRequest5.Size = new System.Drawing.Size(120, 20);
            this.txtRequest5.TabIndex = 51;
            this.gpb5.Controls.Add(this.txtRequest5);
            // txtRemarks5
            this.txtRemarks5.Location = new System.Drawing.Point(316, 44);
            this.txtRemarks5.Name = "txtRemarks5";
            this.txtRemarks5.Size = new System.Drawing.Size(150, 20);
            this.txtRemarks5.TabIndex = 52;
            this.gpb5.Controls.Add(this.txtRemarks5);
            // cmbDoctor2
            this.cmbDoctor2.Location = new System.Drawing.Point(8, 18);
            this.cmbDoctor2.Name = "cmbDoctor2";
            this.cmbDoctor2.Size = new System.Drawing.Size(160, 20);
            this.cmbDoctor2.TabIndex = 53;
            this.gpb6.Controls.Add(this.cmbDoctor2);
            // dtpDate2
            this.dtpDate2.Location = new System.Drawing.Point(174, 18);
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate2.Size = new System.Drawing.Size(110, 20);
            this.dtpDate2.TabIndex = 54;
            this.gpb6.Controls.Add(this.dtpDate2);
            // cmbSession2
            this.cmbSession2.Location = new System.Drawing.Point(290, 18);
            this.cmbSession2.Name = "cmbSession2";
            this.cmbSession2.Size = new System.Drawing.Size(100, 20);
            this.cmbSession2.TabIndex = 55;
            this.gpb6.Controls.Add(this.cmbSession2);
            // txtRequest6
            this.txtRequest6.Location = new System.Drawing.Point(8, 44);
            this.txtRequest6.Name = "txtRequest6";
            this.txtRequest6.Size = new System.Drawing.Size(300, 20);
            this.txtRequest6.TabIndex = 56;
            this.gpb6.Controls.Add(this.txtRequest6);
            // lblFeeMsg
            this.lblFeeMsg.Location = new System.Drawing.Point(314, 47);
            this.lblFeeMsg.Name = "lblFeeMsg";
            this.lblFeeMsg.Size = new System.Drawing.Size(150, 20);
            this.lblFeeMsg.TabIndex = 57;
            this.gpb6.Controls.Add(this.lblFeeMsg);
            // lblMsg
            this.lblMsg.Location = new System.Drawing.Point(8, 11);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(900, 500);
            this.lblMsg.TabIndex = 58;
            this.tabPage4.Controls.Add(this.lblMsg);
            // g2
            this.g2.Location = new System.Drawing.Point(8, 490);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(960, 120);
            this.g2.TabIndex = 59;
            this.tabPage3.Controls.Add(this.g2);
            // btnAddRequest
            this.btnAddRequest.Location = new System.Drawing.Point(8, 616);
            this.btnAddRequest.Name = "btnAddRequest";
            this.btnAddRequest.Size = new System.Drawing.Size(70, 24);
            this.btnAddRequest.TabIndex = 60;
            this.btnAddRequest.Text = "OK";
            this.tabPage3.Controls.Add(this.btnAddRequest);
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(84, 616);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 24);
            this.btnEdit.TabIndex = 61;
            this.btnEdit.Text = "Edit";
            this.tabPage3.Controls.Add(this.btnEdit);
            // btnRemove
            this.btnRemove.Location = new System.Drawing.Point(160, 616);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 24);
            this.btnRemove.TabIndex = 62;
            this.btnRemove.Text = "Remove";
            this.tabPage3.Controls.Add(this.btnRemove);
            // btnHelp
            this.btnHelp.Location = new System.Drawing.Point(236, 616);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(70, 24);
            this.btnHelp.TabIndex = 63;
            this.btnHelp.Text = "Help";
            this.tabPage3.Controls.Add(this.btnHelp);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(312, 616);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.TabIndex = 64;
            this.btnClose.Text = "Close";
            this.tabPage3.Controls.Add(this.btnClose);
            // label9
            this.label9.Location = new System.Drawing.Point(388, 619);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.TabIndex = 65;
            this.label9.Text = "Patient# [Old]";
            this.tabPage3.Controls.Add(this.label9);
            // txtPatientNo1
            this.txtPatientNo1.Location = new System.Drawing.Point(484, 616);
            this.txtPatientNo1.Name = "txtPatientNo1";
            this.txtPatientNo1.Size = new System.Drawing.Size(100, 20);
            this.txtPatientNo1.TabIndex = 66;
            this.tabPage3.Controls.Add(this.txtPatientNo1);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.cmbSession.SelectedIndexChanged += new System.EventHandler(this.cmbSession_SelectedIndexChanged);
            this.cmbDoctor.SelectedIndexChanged += new System.EventHandler(this.cmbDoctor_SelectedIndexChanged);
            this.btnSearchPatientNo.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.chkMyEntries.CheckedChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.chkMyEntries2.CheckedChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.cmbTestGroup.SelectedIndexChanged += new System.EventHandler(this.cmbTestGroup_SelectedIndexChanged);
            this.cmbTestName.SelectedIndexChanged += new System.EventHandler(this.cmbTestGroup_SelectedIndexChanged);
            this.txtRemarks1.Leave += new System.EventHandler(this.txtRemarks1_Leave);
            this.txtRequest1.Leave += new System.EventHandler(this.txtRemarks1_Leave);
            this.btnAddRequest.Click += new System.EventHandler(this.btnAddRequest_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAddRequest_Click);
            this.cmbService2.SelectedIndexChanged += new System.EventHandler(this.cmbService2_SelectedIndexChanged);
            this.cmbService3.SelectedIndexChanged += new System.EventHandler(this.cmbService2_SelectedIndexChanged);
            this.cmbService4.SelectedIndexChanged += new System.EventHandler(this.cmbService2_SelectedIndexChanged);
            this.txtRemarks2.Leave += new System.EventHandler(this.txtRemarks2_Leave);
            this.txtRemarks3.Leave += new System.EventHandler(this.txtRemarks2_Leave);
            this.txtRemarks4.Leave += new System.EventHandler(this.txtRemarks2_Leave);
            this.txtRequest2.Leave += new System.EventHandler(this.txtRequest2_Leave);
            this.txtRequest3.Leave += new System.EventHandler(this.txtRequest2_Leave);
            this.txtRequest4.Leave += new System.EventHandler(this.txtRequest2_Leave);
            this.txtRequest5.Leave += new System.EventHandler(this.txtRequest2_Leave);
            this.cmbSubService2.SelectedIndexChanged += new System.EventHandler(this.cmbSubService2_SelectedIndexChanged);
            this.cmbSubService3.SelectedIndexChanged += new System.EventHandler(this.cmbSubService2_SelectedIndexChanged);
            this.cmbSubService4.SelectedIndexChanged += new System.EventHandler(this.cmbSubService2_SelectedIndexChanged);
            this.txtRemarks1.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.txtRemarks2.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.txtRemarks3.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.txtRemarks4.Enter += new System.EventHandler(this.txtRemarks1_Enter);
            this.dtpDate2.ValueChanged += new System.EventHandler(this.dtpVisitDate2_ValueChanged);
            this.pbDropBox.Click += new System.EventHandler(this.pbDropBox_Click);
            this.chkGroupTest.SelectedIndexChanged += new System.EventHandler(this.chkGroupTest_SelectedIndexChanged);
            this.chkSingleTest.SelectedIndexChanged += new System.EventHandler(this.chkGroupTest_SelectedIndexChanged);
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.cmbDoctor2.SelectedIndexChanged += new System.EventHandler(this.cmbDoctor2_SelectedIndexChanged);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // ServiceRequest
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tab);
            this.Name = "ServiceRequest";
            this.Text = "Service Request [Lab/X-Ray/ECG Etc]";
            this.Load += new System.EventHandler(this.Consultation_Load);
        }

        #endregion
    }
}
