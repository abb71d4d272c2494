namespace Welsaren
{
    partial class AdvanceBookingBulk
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpVisitDate = new Welsaren.DateTextPicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNotBooked = new System.Windows.Forms.Button();
            this.chkShowFull = new System.Windows.Forms.CheckBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.txtMrNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTempr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTokenNo = new System.Windows.Forms.TextBox();
            this.lblFee = new System.Windows.Forms.Label();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.chkPaid = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpBookingDate = new Welsaren.DateTextPicker();
            this.dtpBookingTime = new Welsaren.DateTextPicker();
            this.lblBookingMsg = new System.Windows.Forms.Label();
            this.lblConsultFee = new System.Windows.Forms.Label();
            this.lblConsultingFee = new System.Windows.Forms.Label();
            this.lblValiFor = new System.Windows.Forms.Label();
            this.lblValidVisits = new System.Windows.Forms.Label();
            this.lblOPsIn = new System.Windows.Forms.Label();
            this.lblValidDays = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblOpDays = new System.Windows.Forms.Label();
            this.lblReconsultFee = new System.Windows.Forms.Label();
            this.lblReConsultingFee = new System.Windows.Forms.Label();
            this.lblValidFor1 = new System.Windows.Forms.Label();
            this.lblReValidVisits = new System.Windows.Forms.Label();
            this.lblReOPsIn = new System.Windows.Forms.Label();
            this.lblReValidDays = new System.Windows.Forms.Label();
            this.lblReDays = new System.Windows.Forms.Label();
            this.lblConsulted = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnX = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrintPdf = new System.Windows.Forms.Button();
            this.btnWinPrintBill2 = new System.Windows.Forms.Button();
            this.chkPrintPreview = new System.Windows.Forms.CheckBox();
            this.btnNewRegn = new System.Windows.Forms.Button();
            this.btnShowPendingList = new System.Windows.Forms.Button();
            this.btnPrevOp = new System.Windows.Forms.Button();
            this.btnEnableOk = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.txtPatient9 = new System.Windows.Forms.TextBox();
            this.optStart9 = new System.Windows.Forms.RadioButton();
            this.optMiddle9 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPhoneNo9 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtAddress9 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbPlace9 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudAgeFrom9 = new System.Windows.Forms.NumericUpDown();
            this.nudAgeTo9 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpAgeFrom = new Welsaren.DateTextPicker();
            this.dtpAgeTo = new Welsaren.DateTextPicker();
            this.chkMale9 = new System.Windows.Forms.CheckBox();
            this.chkFemale9 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearch9 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.g9 = new System.Windows.Forms.DataGridView();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.winPrintBill2 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewBill = new System.Windows.Forms.PrintPreviewDialog();
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(1000, 660);
            this.tabControl1.Name = "tabControl1";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "OP Booking";
            this.tabControl1.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Patient Search";
            this.tabControl1.Controls.Add(this.tabPage2);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Layout";
            this.tabControl1.Controls.Add(this.tabPage3);
            // label46
            this.label46.Location = new System.Drawing.Point(8, 11);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 20);
            this.label46.TabIndex = 1;
            this.label46.Text = "Department";
            this.tabPage1.Controls.Add(this.label46);
            // cmbCategory
            this.cmbCategory.Location = new System.Drawing.Point(84, 8);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(150, 20);
            this.cmbCategory.TabIndex = 2;
            this.tabPage1.Controls.Add(this.cmbCategory);
            // label1
            this.label1.Location = new System.Drawing.Point(240, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Doctor";
            this.tabPage1.Controls.Add(this.label1);
            // cmbDoctor
            this.cmbDoctor.Location = new System.Drawing.Point(291, 8);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(180, 20);
            this.cmbDoctor.TabIndex = 4;
            this.tabPage1.Controls.Add(this.cmbDoctor);
            // label5
            this.label5.Location = new System.Drawing.Point(477, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "Duty Date";
            this.tabPage1.Controls.Add(this.label5);
            // dtpVisitDate
            this.dtpVisitDate.Location = new System.Drawing.Point(543, 8);
            this.dtpVisitDate.Name = "dtpVisitDate";
            this.dtpVisitDate.Size = new System.Drawing.Size(110, 20);
            this.dtpVisitDate.TabIndex = 6;
            this.tabPage1.Controls.Add(this.dtpVisitDate);
            // btnSearch
            this.btnSearch.Location = new System.Drawing.Point(659, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 24);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.tabPage1.Controls.Add(this.btnSearch);
            // btnNotBooked
            this.btnNotBooked.Location = new System.Drawing.Point(735, 8);
            this.btnNotBooked.Name = "btnNotBooked";
            this.btnNotBooked.Size = new System.Drawing.Size(90, 24);
            this.btnNotBooked.TabIndex = 8;
            this.btnNotBooked.Text = "Not Booked";
            this.tabPage1.Controls.Add(this.btnNotBooked);
            // chkShowFull
            this.chkShowFull.Location = new System.Drawing.Point(831, 11);
            this.chkShowFull.Name = "chkShowFull";
            this.chkShowFull.Size = new System.Drawing.Size(90, 20);
            this.chkShowFull.TabIndex = 9;
            this.chkShowFull.Text = "Show Full";
            this.tabPage1.Controls.Add(this.chkShowFull);
            // lblPatientNo
            this.lblPatientNo.Location = new System.Drawing.Point(8, 41);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(60, 20);
            this.lblPatientNo.TabIndex = 10;
            this.lblPatientNo.Text = "Patient#";
            this.tabPage1.Controls.Add(this.lblPatientNo);
            // txtMrNo
            this.txtMrNo.Location = new System.Drawing.Point(74, 38);
            this.txtMrNo.Name = "txtMrNo";
            this.txtMrNo.Size = new System.Drawing.Size(100, 20);
            this.txtMrNo.TabIndex = 11;
            this.tabPage1.Controls.Add(this.txtMrNo);
            // label3
            this.label3.Location = new System.Drawing.Point(180, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Phone";
            this.tabPage1.Controls.Add(this.label3);
            // txtPhoneNo
            this.txtPhoneNo.Location = new System.Drawing.Point(231, 38);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNo.TabIndex = 13;
            this.tabPage1.Controls.Add(this.txtPhoneNo);
            // label4
            this.label4.Location = new System.Drawing.Point(337, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "Patient";
            this.tabPage1.Controls.Add(this.label4);
            // txtPatient
            this.txtPatient.Location = new System.Drawing.Point(393, 38);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(180, 20);
            this.txtPatient.TabIndex = 15;
            this.tabPage1.Controls.Add(this.txtPatient);
            // label21
            this.label21.Location = new System.Drawing.Point(579, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 20);
            this.label21.TabIndex = 16;
            this.label21.Text = "Age";
            this.tabPage1.Controls.Add(this.label21);
            // txtAge
            this.txtAge.Location = new System.Drawing.Point(615, 38);
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(50, 20);
            this.txtAge.TabIndex = 17;
            this.tabPage1.Controls.Add(this.txtAge);
            // label6
            this.label6.Location = new System.Drawing.Point(671, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.TabIndex = 18;
            this.label6.Text = "Temp";
            this.tabPage1.Controls.Add(this.label6);
            // txtTempr
            this.txtTempr.Location = new System.Drawing.Point(717, 38);
            this.txtTempr.Name = "txtTempr";
            this.txtTempr.Size = new System.Drawing.Size(45, 20);
            this.txtTempr.TabIndex = 19;
            this.tabPage1.Controls.Add(this.txtTempr);
            // label7
            this.label7.Location = new System.Drawing.Point(768, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 20);
            this.label7.TabIndex = 20;
            this.label7.Text = "Weight";
            this.tabPage1.Controls.Add(this.label7);
            // txtWeight
            this.txtWeight.Location = new System.Drawing.Point(819, 38);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(45, 20);
            this.txtWeight.TabIndex = 21;
            this.tabPage1.Controls.Add(this.txtWeight);
            // label16
            this.label16.Location = new System.Drawing.Point(8, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 20);
            this.label16.TabIndex = 22;
            this.label16.Text = "Token#";
            this.tabPage1.Controls.Add(this.label16);
            // txtTokenNo
            this.txtTokenNo.Location = new System.Drawing.Point(64, 64);
            this.txtTokenNo.Name = "txtTokenNo";
            this.txtTokenNo.Size = new System.Drawing.Size(50, 20);
            this.txtTokenNo.TabIndex = 23;
            this.tabPage1.Controls.Add(this.txtTokenNo);
            // lblFee
            this.lblFee.Location = new System.Drawing.Point(120, 67);
            this.lblFee.Name = "lblFee";
            this.lblFee.Size = new System.Drawing.Size(30, 20);
            this.lblFee.TabIndex = 24;
            this.lblFee.Text = "Fee";
            this.tabPage1.Controls.Add(this.lblFee);
            // txtFee
            this.txtFee.Location = new System.Drawing.Point(156, 64);
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new System.Drawing.Size(70, 20);
            this.txtFee.TabIndex = 25;
            this.tabPage1.Controls.Add(this.txtFee);
            // chkPaid
            this.chkPaid.Location = new System.Drawing.Point(232, 67);
            this.chkPaid.Name = "chkPaid";
            this.chkPaid.Size = new System.Drawing.Size(55, 20);
            this.chkPaid.TabIndex = 26;
            this.chkPaid.Text = "Paid";
            this.tabPage1.Controls.Add(this.chkPaid);
            // label15
            this.label15.Location = new System.Drawing.Point(293, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 20);
            this.label15.TabIndex = 27;
            this.label15.Text = "Booked";
            this.tabPage1.Controls.Add(this.label15);
            // dtpBookingDate
            this.dtpBookingDate.Location = new System.Drawing.Point(349, 64);
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Size = new System.Drawing.Size(110, 20);
            this.dtpBookingDate.TabIndex = 28;
            this.tabPage1.Controls.Add(this.dtpBookingDate);
            // dtpBookingTime
            this.dtpBookingTime.Location = new System.Drawing.Point(465, 64);
            this.dtpBookingTime.Name = "dtpBookingTime";
            this.dtpBookingTime.Size = new System.Drawing.Size(90, 20);
            this.dtpBookingTime.TabIndex = 29;
            this.tabPage1.Controls.Add(this.dtpBookingTime);
            // lblBookingMsg
            this.lblBookingMsg.Location = new System.Drawing.Point(561, 67);
            this.lblBookingMsg.Name = "lblBookingMsg";
            this.lblBookingMsg.Size = new System.Drawing.Size(300, 20);
            this.lblBookingMsg.TabIndex = 30;
            this.tabPage1.Controls.Add(this.lblBookingMsg);
            // lblConsultFee
            this.lblConsultFee.Location = new System.Drawing.Point(8, 93);
            this.lblConsultFee.Name = "lblConsultFee";
            this.lblConsultFee.Size = new System.Drawing.Size(100, 20);
            this.lblConsultFee.TabIndex = 31;
            this.lblConsultFee.Text = "Consulting Fee";
            this.tabPage1.Controls.Add(this.lblConsultFee);
            // lblConsultingFee
            this.lblConsultingFee.Location = new System.Drawing.Point(114, 93);
            this.lblConsultingFee.Name = "lblConsultingFee";
            this.lblConsultingFee.Size = new System.Drawing.Size(60, 20);
            this.lblConsultingFee.TabIndex = 32;
            this.tabPage1.Controls.Add(this.lblConsultingFee);
            // lblValiFor
            this.lblValiFor.Location = new System.Drawing.Point(180, 93);
            this.lblValiFor.Name = "lblValiFor";
            this.lblValiFor.Size = new System.Drawing.Size(55, 20);
            this.lblValiFor.TabIndex = 33;
            this.lblValiFor.Text = "Valid for";
            this.tabPage1.Controls.Add(this.lblValiFor);
            // lblValidVisits
            this.lblValidVisits.Location = new System.Drawing.Point(241, 93);
            this.lblValidVisits.Name = "lblValidVisits";
            this.lblValidVisits.Size = new System.Drawing.Size(30, 20);
            this.lblValidVisits.TabIndex = 34;
            this.tabPage1.Controls.Add(this.lblValidVisits);
            // lblOPsIn
            this.lblOPsIn.Location = new System.Drawing.Point(277, 93);
            this.lblOPsIn.Name = "lblOPsIn";
            this.lblOPsIn.Size = new System.Drawing.Size(45, 20);
            this.lblOPsIn.TabIndex = 35;
            this.lblOPsIn.Text = "OPs in";
            this.tabPage1.Controls.Add(this.lblOPsIn);
            // lblValidDays
            this.lblValidDays.Location = new System.Drawing.Point(328, 93);
            this.lblValidDays.Name = "lblValidDays";
            this.lblValidDays.Size = new System.Drawing.Size(30, 20);
            this.lblValidDays.TabIndex = 36;
            this.tabPage1.Controls.Add(this.lblValidDays);
            // lblDays
            this.lblDays.Location = new System.Drawing.Point(364, 93);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(35, 20);
            this.lblDays.TabIndex = 37;
            this.lblDays.Text = "days";
            this.tabPage1.Controls.Add(this.lblDays);
            // lblOpDays
            this.lblOpDays.Location = new System.Drawing.Point(405, 93);
            this.lblOpDays.Name = "lblOpDays";
            this.lblOpDays.Size = new System.Drawing.Size(300, 20);
            this.lblOpDays.TabIndex = 38;
            this.tabPage1.Controls.Add(this.lblOpDays);
            // lblReconsultFee
            this.lblReconsultFee.Location = new System.Drawing.Point(8, 119);
            this.lblReconsultFee.Name = "lblReconsultFee";
            this.lblReconsultFee.Size = new System.Drawing.Size(100, 20);
            this.lblReconsultFee.TabIndex = 39;
            this.lblReconsultFee.Text = "Reconsulting Fee";
            this.tabPage1.Controls.Add(this.lblReconsultFee);
            // lblReConsultingFee
            this.lblReConsultingFee.Location = new System.Drawing.Point(114, 119);
            this.lblReConsultingFee.Name = "lblReConsultingFee";
            this.lblReConsultingFee.Size = new System.Drawing.Size(60, 20);
            this.lblReConsultingFee.TabIndex = 40;
            this.tabPage1.Controls.Add(this.lblReConsultingFee);
            // lblValidFor1
            this.lblValidFor1.Location = new System.Drawing.Point(180, 119);
            this.lblValidFor1.Name = "lblValidFor1";
            this.lblValidFor1.Size = new System.Drawing.Size(55, 20);
            this.lblValidFor1.TabIndex = 41;
            this.lblValidFor1.Text = "Valid for";
            this.tabPage1.Controls.Add(this.lblValidFor1);
            // lblReValidVisits
            this.lblReValidVisits.Location = new System.Drawing.Point(241, 119);
            this.lblReValidVisits.Name = "lblReValidVisits";
            this.lblReValidVisits.Size = new System.Drawing.Size(30, 20);
            this.lblReValidVisits.TabIndex = 42;
            this.tabPage1.Controls.Add(this.lblReValidVisits);
            // lblReOPsIn
            this.lblReOPsIn.Location = new System.Drawing.Point(277, 119);
            this.lblReOPsIn.Name = "lblReOPsIn";
            this.lblReOPsIn.Size = new System.Drawing.Size(45, 20);
            this.lblReOPsIn.TabIndex = 43;
            this.lblReOPsIn.Text = "OPs in";
            this.tabPage1.Controls.Add(this.lblReOPsIn);
            // lblReValidDays
            this.lblReValidDays.Location = new System.Drawing.Point(328, 119);
            this.lblReValidDays.Name = "lblReValidDays";
            this.lblReValidDays.Size = new System.Drawing.Size(30, 20);
            this.lblReValidDays.TabIndex = 44;
            this.tabPage1.Controls.Add(this.lblReValidDays);
            // lblReDays
            this.lblReDays.Location = new System.Drawing.Point(364, 119);
            this.lblReDays.Name = "lblReDays";
            this.lblReDays.Size = new System.Drawing.Size(35, 20);
            this.lblReDays.TabIndex = 45;
            this.lblReDays.Text = "days";
            this.tabPage1.Controls.Add(this.lblReDays);
            // lblConsulted
            this.lblConsulted.Location = new System.Drawing.Point(405, 119);
            this.lblConsulted.Name = "lblConsulted";
            this.lblConsulted.Size = new System.Drawing.Size(200, 20);
            this.lblConsulted.TabIndex = 46;
            this.tabPage1.Controls.Add(this.lblConsulted);
            // g1
            this.g1.Location = new System.Drawing.Point(8, 142);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(960, 330);
            this.g1.TabIndex = 47;
            this.g1.ColumnCount = 20;
            this.tabPage1.Controls.Add(this.g1);
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(8, 478);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 24);
            this.btnAdd.TabIndex = 48;
            this.btnAdd.Text = "OK";
            this.tabPage1.Controls.Add(this.btnAdd);
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(74, 478);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(60, 24);
            this.btnEdit.TabIndex = 49;
            this.btnEdit.Text = "Edit";
            this.tabPage1.Controls.Add(this.btnEdit);
            // btnRemove
            this.btnRemove.Location = new System.Drawing.Point(140, 478);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(65, 24);
            this.btnRemove.TabIndex = 50;
            this.btnRemove.Text = "Remove";
            this.tabPage1.Controls.Add(this.btnRemove);
            // btnX
            this.btnX.Location = new System.Drawing.Point(211, 478);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(30, 24);
            this.btnX.TabIndex = 51;
            this.btnX.Text = "X";
            this.tabPage1.Controls.Add(this.btnX);
            // btnClear
            this.btnClear.Location = new System.Drawing.Point(247, 478);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 24);
            this.btnClear.TabIndex = 52;
            this.btnClear.Text = "Clear";
            this.tabPage1.Controls.Add(this.btnClear);
            // btnPrintPdf
            this.btnPrintPdf.Location = new System.Drawing.Point(313, 478);
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Size = new System.Drawing.Size(50, 24);
            this.btnPrintPdf.TabIndex = 53;
            this.btnPrintPdf.Text = "PDF";
            this.tabPage1.Controls.Add(this.btnPrintPdf);
            // btnWinPrintBill2
            this.btnWinPrintBill2.Location = new System.Drawing.Point(369, 478);
            this.btnWinPrintBill2.Name = "btnWinPrintBill2";
            this.btnWinPrintBill2.Size = new System.Drawing.Size(55, 24);
            this.btnWinPrintBill2.TabIndex = 54;
            this.btnWinPrintBill2.Text = "Print";
            this.tabPage1.Controls.Add(this.btnWinPrintBill2);
            // chkPrintPreview
            this.chkPrintPreview.Location = new System.Drawing.Point(430, 481);
            this.chkPrintPreview.Name = "chkPrintPreview";
            this.chkPrintPreview.Size = new System.Drawing.Size(75, 20);
            this.chkPrintPreview.TabIndex = 55;
            this.chkPrintPreview.Text = "Preview";
            this.tabPage1.Controls.Add(this.chkPrintPreview);
            // btnNewRegn
            this.btnNewRegn.Location = new System.Drawing.Point(511, 478);
            this.btnNewRegn.Name = "btnNewRegn";
            this.btnNewRegn.Size = new System.Drawing.Size(75, 24);
            this.btnNewRegn.TabIndex = 56;
            this.btnNewRegn.Text = "New Regn";
            this.tabPage1.Controls.Add(this.btnNewRegn);
            // btnShowPendingList
            this.btnShowPendingList.Location = new System.Drawing.Point(592, 478);
            this.btnShowPendingList.Name = "btnShowPendingList";
            this.btnShowPendingList.Size = new System.Drawing.Size(65, 24);
            this.btnShowPendingList.TabIndex = 57;
            this.btnShowPendingList.Text = "Pending";
            this.tabPage1.Controls.Add(this.btnShowPendingList);
            // btnPrevOp
            this.btnPrevOp.Location = new System.Drawing.Point(663, 478);
            this.btnPrevOp.Name = "btnPrevOp";
            this.btnPrevOp.Size = new System.Drawing.Size(65, 24);
            this.btnPrevOp.TabIndex = 58;
            this.btnPrevOp.Text = "Prev OP";
            this.tabPage1.Controls.Add(this.btnPrevOp);
            // btnEnableOk
            this.btnEnableOk.Location = new System.Drawing.Point(734, 478);
            this.btnEnableOk.Name = "btnEnableOk";
            this.btnEnableOk.Size = new System.Drawing.Size(80, 24);
            this.btnEnableOk.TabIndex = 59;
            this.btnEnableOk.Text = "Enable OK";
            this.tabPage1.Controls.Add(this.btnEnableOk);
            // btnHelp
            this.btnHelp.Location = new System.Drawing.Point(820, 478);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(50, 24);
            this.btnHelp.TabIndex = 60;
            this.btnHelp.Text = "Help";
            this.tabPage1.Controls.Add(this.btnHelp);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(876, 478);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 24);
            this.btnClose.TabIndex = 61;
            this.btnClose.Text = "Close";
            this.tabPage1.Controls.Add(this.btnClose);
            // label2
            this.label2.Location = new System.Drawing.Point(8, 511);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 62;
            this.label2.Text = "Heading";
            this.tabPage1.Controls.Add(this.label2);
            // txtHeading
            this.txtHeading.Location = new System.Drawing.Point(69, 508);
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Size = new System.Drawing.Size(400, 20);
            this.txtHeading.TabIndex = 63;
            this.tabPage1.Controls.Add(this.txtHeading);
            // lblHelp
            this.lblHelp.Location = new System.Drawing.Point(475, 511);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(480, 20);
            this.lblHelp.TabIndex = 64;
            this.tabPage1.Controls.Add(this.lblHelp);
            // lblPatient
            this.lblPatient.Location = new System.Drawing.Point(8, 11);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(50, 20);
            this.lblPatient.TabIndex = 65;
            this.lblPatient.Text = "Patient";
            this.tabPage2.Controls.Add(this.lblPatient);
            // txtPatient9
            this.txtPatient9.Location = new System.Drawing.Point(64, 8);
            this.txtPatient9.Name = "txtPatient9";
            this.txtPatient9.Size = new System.Drawing.Size(160, 20);
            this.txtPatient9.TabIndex = 66;
            this.tabPage2.Controls.Add(this.txtPatient9);
            // optStart9
            this.optStart9.Location = new System.Drawing.Point(230, 11);
            this.optStart9.Name = "optStart9";
            this.optStart9.Size = new System.Drawing.Size(65, 20);
            this.optStart9.TabIndex = 67;
            this.optStart9.Text = "Starts";
            this.tabPage2.Controls.Add(this.optStart9);
            // optMiddle9
            this.optMiddle9.Location = new System.Drawing.Point(301, 11);
            this.optMiddle9.Name = "optMiddle9";
            this.optMiddle9.Size = new System.Drawing.Size(80, 20);
            this.optMiddle9.TabIndex = 68;
            this.optMiddle9.Text = "Contains";
            this.tabPage2.Controls.Add(this.optMiddle9);
            // label14
            this.label14.Location = new System.Drawing.Point(387, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 20);
            this.label14.TabIndex = 69;
            this.label14.Text = "Phone";
            this.tabPage2.Controls.Add(this.label14);
            // txtPhoneNo9
            this.txtPhoneNo9.Location = new System.Drawing.Point(438, 8);
            this.txtPhoneNo9.Name = "txtPhoneNo9";
            this.txtPhoneNo9.Size = new System.Drawing.Size(110, 20);
            this.txtPhoneNo9.TabIndex = 70;
            this.tabPage2.Controls.Add(this.txtPhoneNo9);
            // label22
            this.label22.Location = new System.Drawing.Point(554, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 20);
            this.label22.TabIndex = 71;
            this.label22.Text = "Address";
            this.tabPage2.Controls.Add(this.label22);
            // txtAddress9
            this.txtAddress9.Location = new System.Drawing.Point(615, 8);
            this.txtAddress9.Name = "txtAddress9";
            this.txtAddress9.Size = new System.Drawing.Size(160, 20);
            this.txtAddress9.TabIndex = 72;
            this.tabPage2.Controls.Add(this.txtAddress9);
            // label11
            this.label11.Location = new System.Drawing.Point(8, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 20);
            this.label11.TabIndex = 73;
            this.label11.Text = "Place";
            this.tabPage2.Controls.Add(this.label11);
            // cmbPlace9
            this.cmbPlace9.Location = new System.Drawing.Point(59, 34);
            this.cmbPlace9.Name = "cmbPlace9";
            this.cmbPlace9.Size = new System.Drawing.Size(150, 20);
            this.cmbPlace9.TabIndex = 74;
            this.tabPage2.Controls.Add(this.cmbPlace9);
            // label8
            this.label8.Location = new System.Drawing.Point(215, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 20);
            this.label8.TabIndex = 75;
            this.label8.Text = "Age";
            this.tabPage2.Controls.Add(this.label8);
            // nudAgeFrom9
            this.nudAgeFrom9.Location = new System.Drawing.Point(251, 34);
            this.nudAgeFrom9.Name = "nudAgeFrom9";
            this.nudAgeFrom9.Size = new System.Drawing.Size(50, 20);
            this.nudAgeFrom9.TabIndex = 76;
            this.nudAgeFrom9.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.tabPage2.Controls.Add(this.nudAgeFrom9);
            // nudAgeTo9
            this.nudAgeTo9.Location = new System.Drawing.Point(307, 34);
            this.nudAgeTo9.Name = "nudAgeTo9";
            this.nudAgeTo9.Size = new System.Drawing.Size(50, 20);
            this.nudAgeTo9.TabIndex = 77;
            this.nudAgeTo9.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.tabPage2.Controls.Add(this.nudAgeTo9);
            // label9
            this.label9.Location = new System.Drawing.Point(363, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.TabIndex = 78;
            this.label9.Text = "Born";
            this.tabPage2.Controls.Add(this.label9);
            // dtpAgeFrom
            this.dtpAgeFrom.Location = new System.Drawing.Point(409, 34);
            this.dtpAgeFrom.Name = "dtpAgeFrom";
            this.dtpAgeFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpAgeFrom.TabIndex = 79;
            this.tabPage2.Controls.Add(this.dtpAgeFrom);
            // dtpAgeTo
            this.dtpAgeTo.Location = new System.Drawing.Point(525, 34);
            this.dtpAgeTo.Name = "dtpAgeTo";
            this.dtpAgeTo.Size = new System.Drawing.Size(110, 20);
            this.dtpAgeTo.TabIndex = 80;
            this.tabPage2.Controls.Add(this.dtpAgeTo);
            // chkMale9
            this.chkMale9.Location = new System.Drawing.Point(641, 37);
            this.chkMale9.Name = "chkMale9";
            this.chkMale9.Size = new System.Drawing.Size(60, 20);
            this.chkMale9.TabIndex = 81;
            this.chkMale9.Text = "Male";
            this.tabPage2.Controls.Add(this.chkMale9);
            // chkFemale9
            this.chkFemale9.Location = new System.Drawing.Point(707, 37);
            this.chkFemale9.Name = "chkFemale9";
            this.chkFemale9.Size = new System.Drawing.Size(70, 20);
            this.chkFemale9.TabIndex = 82;
            this.chkFemale9.Text = "Female";
            this.tabPage2.Controls.Add(this.chkFemale9);
            // label12
            this.label12.Location = new System.Drawing.Point(783, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 20);
            this.label12.TabIndex = 83;
            this.label12.Visible = false;
            this.tabPage2.Controls.Add(this.label12);
            // btnSearch9
            this.btnSearch9.Location = new System.Drawing.Point(799, 34);
            this.btnSearch9.Name = "btnSearch9";
            this.btnSearch9.Size = new System.Drawing.Size(70, 24);
            this.btnSearch9.TabIndex = 84;
            this.btnSearch9.Text = "Search";
            this.tabPage2.Controls.Add(this.btnSearch9);
            // button2
            this.button2.Location = new System.Drawing.Point(875, 34);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(10, 24);
            this.button2.TabIndex = 85;
            this.button2.Visible = false;
            this.tabPage2.Controls.Add(this.button2);
            // g9
            this.g9.Location = new System.Drawing.Point(8, 64);
            this.g9.Name = "g9";
            this.g9.Size = new System.Drawing.Size(960, 480);
            this.g9.TabIndex = 86;
            this.tabPage2.Controls.Add(this.g9);
            // tabMain
            this.tabMain.Location = new System.Drawing.Point(8, 8);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(200, 60);
            this.tabMain.TabIndex = 87;
            this.tabPage3.Controls.Add(this.tabMain);
            // tabMain9
            this.tabMain9.Location = new System.Drawing.Point(214, 8);
            this.tabMain9.Name = "tabMain9";
            this.tabMain9.Size = new System.Drawing.Size(200, 60);
            this.tabMain9.TabIndex = 88;
            this.tabPage3.Controls.Add(this.tabMain9);
            // panel1
            this.panel1.Location = new System.Drawing.Point(420, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 60);
            this.panel1.TabIndex = 89;
            this.tabPage3.Controls.Add(this.panel1);
            // tableLayoutPanel2
            this.tableLayoutPanel2.Location = new System.Drawing.Point(626, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel2.TabIndex = 90;
            this.tabPage3.Controls.Add(this.tableLayoutPanel2);
            // tableLayoutPanel4
            this.tableLayoutPanel4.Location = new System.Drawing.Point(8, 74);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel4.TabIndex = 91;
            this.tabPage3.Controls.Add(this.tableLayoutPanel4);
            // tableLayoutPanel5
            this.tableLayoutPanel5.Location = new System.Drawing.Point(114, 74);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel5.TabIndex = 92;
            this.tabPage3.Controls.Add(this.tableLayoutPanel5);
            // tableLayoutPanel6
            this.tableLayoutPanel6.Location = new System.Drawing.Point(220, 74);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel6.TabIndex = 93;
            this.tabPage3.Controls.Add(this.tableLayoutPanel6);
            // tableLayoutPanel8
            this.tableLayoutPanel8.Location = new System.Drawing.Point(326, 74);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel8.TabIndex = 94;
            this.tabPage3.Controls.Add(this.tableLayoutPanel8);
            // tableLayoutPanel11
            this.tableLayoutPanel11.Location = new System.Drawing.Point(432, 74);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.Size = new System.Drawing.Size(100, 40);
            this.tableLayoutPanel11.TabIndex = 95;
            this.tabPage3.Controls.Add(this.tableLayoutPanel11);
            // bgWorker
            this.bgWorker.WorkerReportsProgress = true;
            // printPreviewBill
            this.printPreviewBill.Document = this.winPrintBill2;
            this.printPreviewBill.Name = "printPreviewBill";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.cmbDoctor.SelectedIndexChanged += new System.EventHandler(this.cmbDoctor_SelectedIndexChanged);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.txtFee.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtTempr.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtWeight.Enter += new System.EventHandler(this.txtFee_Enter);
            this.btnNotBooked.Click += new System.EventHandler(this.btnNotBooked_Click);
            this.btnNotBooked.MouseHover += new System.EventHandler(this.btnNotBooked_MouseHover);
            this.btnNotBooked.MouseLeave += new System.EventHandler(this.btnNotBooked_MouseLeave);
            this.btnEnableOk.MouseHover += new System.EventHandler(this.btnNotBooked_MouseHover);
            this.btnEnableOk.MouseLeave += new System.EventHandler(this.btnNotBooked_MouseLeave);
            this.lblPatientNo.Click += new System.EventHandler(this.lblPatientNo_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEnableOk.Click += new System.EventHandler(this.btnEnableOk_Click);
            this.txtMrNo.Enter += new System.EventHandler(this.txtPatientNo_Enter);
            this.btnShowPendingList.Click += new System.EventHandler(this.btnShowPendingList_Click);
            this.btnSearch9.Click += new System.EventHandler(this.btnSearch9_Click);
            this.nudAgeFrom9.ValueChanged += new System.EventHandler(this.nudAgeFrom9_ValueChanged);
            this.nudAgeTo9.ValueChanged += new System.EventHandler(this.nudAgeTo9_ValueChanged);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.btnX.Click += new System.EventHandler(this.btnX_Click);
            this.g9.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g9_CellClick);
            this.btnWinPrintBill2.Click += new System.EventHandler(this.btnWinPrintBill2_Click);
            this.winPrintBill2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.winPrintBill2_PrintPage);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.txtMrNo.Leave += new System.EventHandler(this.txtPatientNo_Leave);
            this.txtPhoneNo.Leave += new System.EventHandler(this.txtPatientNo_Leave);
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.chkPaid.Click += new System.EventHandler(this.chkPaid_Click);
            this.txtTokenNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.txtMrNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.txtPhoneNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.txtTempr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.txtWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.txtFee.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.txtMrNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.chkShowFull.MouseHover += new System.EventHandler(this.chkShowFull_MouseHover);
            this.chkShowFull.MouseLeave += new System.EventHandler(this.chkShowFull_MouseLeave);
            this.btnPrintPdf.Click += new System.EventHandler(this.btnPrintPdf_Click);
            this.btnNewRegn.Click += new System.EventHandler(this.btnNewRegn_Click);
            this.txtFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtTempr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            // AdvanceBookingBulk
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.tabControl1);
            this.Name = "AdvanceBookingBulk";
            this.Text = "OP Booking";
            this.Load += new System.EventHandler(this.AdvanceBooking_Load);
        }

        #endregion
    }
}
