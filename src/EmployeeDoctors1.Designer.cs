namespace Welsaren
{
    partial class EmployeeDoctors1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gpbControlPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEmpNo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Label lblSpecialisation;
        private System.Windows.Forms.Label lblPhoneNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Button btnDeptSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpWef;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOpDays;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtConsultingFee;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudValidDays;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudValidVisits;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtVisitFee;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtReConsultingFee;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudReValidDays;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudReValidVisits;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtQlfnInPrint;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPrintPdf;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.TextBox txtSl2;
        private System.Windows.Forms.TextBox txtDoctor2;
        private System.Windows.Forms.TextBox txtComplaint2;
        private System.Windows.Forms.TextBox txtHistory2;
        private System.Windows.Forms.TextBox txtFinding2;
        private System.Windows.Forms.TextBox txtDiagnosis2;
        private System.Windows.Forms.TextBox txtTreatment2;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.TextBox txtSl3;
        private System.Windows.Forms.TextBox txtDoctor3;
        private System.Windows.Forms.TextBox txtComplaint3;
        private System.Windows.Forms.TextBox txtHistory3;
        private System.Windows.Forms.TextBox txtFinding3;
        private System.Windows.Forms.TextBox txtDiagnosis3;
        private System.Windows.Forms.TextBox txtTreatment3;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.DataGridView g32;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.DataGridView g44;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtLine1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtLine2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtLine3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtLine4;
        private System.Windows.Forms.CheckBox chkPrintInLetterPad;
        private System.Windows.Forms.Button btnLetterPad;
        private System.Windows.Forms.Button btnClear4;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        /// <summary>
        /// The doctor row (cfId), its grid row and the doctors clicked in the OP and IP template lists;
        /// sl, sl1, sl2 and sln2 are the serial-number column of the lists.
        /// </summary>
        int clickedId = 0, clickedRow = -1, clickedDoctorId = 0, clickedDoctorId1 = 0;
        int sl = 0, sl1 = 0, sl2 = 0, sln2 = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gpbControlPanel2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmpNo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.lblSpecialisation = new System.Windows.Forms.Label();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.btnDeptSearch = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpWef = new Welsaren.DateTextPicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOpDays = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtConsultingFee = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudValidDays = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nudValidVisits = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVisitFee = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtReConsultingFee = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nudReValidDays = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudReValidVisits = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtQlfnInPrint = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrintPdf = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.txtSl2 = new System.Windows.Forms.TextBox();
            this.txtDoctor2 = new System.Windows.Forms.TextBox();
            this.txtComplaint2 = new System.Windows.Forms.TextBox();
            this.txtHistory2 = new System.Windows.Forms.TextBox();
            this.txtFinding2 = new System.Windows.Forms.TextBox();
            this.txtDiagnosis2 = new System.Windows.Forms.TextBox();
            this.txtTreatment2 = new System.Windows.Forms.TextBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.txtSl3 = new System.Windows.Forms.TextBox();
            this.txtDoctor3 = new System.Windows.Forms.TextBox();
            this.txtComplaint3 = new System.Windows.Forms.TextBox();
            this.txtHistory3 = new System.Windows.Forms.TextBox();
            this.txtFinding3 = new System.Windows.Forms.TextBox();
            this.txtDiagnosis3 = new System.Windows.Forms.TextBox();
            this.txtTreatment3 = new System.Windows.Forms.TextBox();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.g32 = new System.Windows.Forms.DataGridView();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.g44 = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLine1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLine2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtLine3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtLine4 = new System.Windows.Forms.TextBox();
            this.chkPrintInLetterPad = new System.Windows.Forms.CheckBox();
            this.btnLetterPad = new System.Windows.Forms.Button();
            this.btnClear4 = new System.Windows.Forms.Button();
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(980, 640);
            this.tabControl1.Name = "tabControl1";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Doctor's Terms";
            this.tabControl1.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "OP Case Sheet";
            this.tabControl1.Controls.Add(this.tabPage2);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "IP Case Sheet";
            this.tabControl1.Controls.Add(this.tabPage3);
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Letter Pad";
            this.tabControl1.Controls.Add(this.tabPage4);
            // gpbControlPanel2
            this.gpbControlPanel2.Location = new System.Drawing.Point(8, 4);
            this.gpbControlPanel2.Size = new System.Drawing.Size(950, 200);
            this.gpbControlPanel2.Name = "gpbControlPanel2";
            this.gpbControlPanel2.Text = "Consultation Terms";
            this.tabPage1.Controls.Add(this.gpbControlPanel2);
            // label3
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Emp#";
            this.gpbControlPanel2.Controls.Add(this.label3);
            // txtEmpNo
            this.txtEmpNo.Location = new System.Drawing.Point(74, 20);
            this.txtEmpNo.Name = "txtEmpNo";
            this.txtEmpNo.Size = new System.Drawing.Size(90, 20);
            this.txtEmpNo.TabIndex = 2;
            this.gpbControlPanel2.Controls.Add(this.txtEmpNo);
            // btnSearch
            this.btnSearch.Location = new System.Drawing.Point(170, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 24);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.gpbControlPanel2.Controls.Add(this.btnSearch);
            // lblDoctor
            this.lblDoctor.Location = new System.Drawing.Point(246, 23);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(200, 20);
            this.lblDoctor.TabIndex = 4;
            this.gpbControlPanel2.Controls.Add(this.lblDoctor);
            // lblSpecialisation
            this.lblSpecialisation.Location = new System.Drawing.Point(452, 23);
            this.lblSpecialisation.Name = "lblSpecialisation";
            this.lblSpecialisation.Size = new System.Drawing.Size(150, 20);
            this.lblSpecialisation.TabIndex = 5;
            this.gpbControlPanel2.Controls.Add(this.lblSpecialisation);
            // lblPhoneNo
            this.lblPhoneNo.Location = new System.Drawing.Point(608, 23);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(180, 20);
            this.lblPhoneNo.TabIndex = 6;
            this.gpbControlPanel2.Controls.Add(this.lblPhoneNo);
            // label4
            this.label4.Location = new System.Drawing.Point(8, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Department";
            this.gpbControlPanel2.Controls.Add(this.label4);
            // cmbCategory
            this.cmbCategory.Location = new System.Drawing.Point(84, 50);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(180, 20);
            this.cmbCategory.TabIndex = 8;
            this.gpbControlPanel2.Controls.Add(this.cmbCategory);
            // btnDeptSearch
            this.btnDeptSearch.Location = new System.Drawing.Point(270, 50);
            this.btnDeptSearch.Name = "btnDeptSearch";
            this.btnDeptSearch.Size = new System.Drawing.Size(60, 24);
            this.btnDeptSearch.TabIndex = 9;
            this.btnDeptSearch.Text = "List";
            this.gpbControlPanel2.Controls.Add(this.btnDeptSearch);
            // label5
            this.label5.Location = new System.Drawing.Point(336, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "W.e.f";
            this.gpbControlPanel2.Controls.Add(this.label5);
            // dtpWef
            this.dtpWef.Location = new System.Drawing.Point(382, 50);
            this.dtpWef.Name = "dtpWef";
            this.dtpWef.Size = new System.Drawing.Size(110, 20);
            this.dtpWef.TabIndex = 11;
            this.gpbControlPanel2.Controls.Add(this.dtpWef);
            // label6
            this.label6.Location = new System.Drawing.Point(498, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "OP Days";
            this.gpbControlPanel2.Controls.Add(this.label6);
            // txtOpDays
            this.txtOpDays.Location = new System.Drawing.Point(564, 50);
            this.txtOpDays.Name = "txtOpDays";
            this.txtOpDays.Size = new System.Drawing.Size(180, 20);
            this.txtOpDays.TabIndex = 13;
            this.gpbControlPanel2.Controls.Add(this.txtOpDays);
            // label7
            this.label7.Location = new System.Drawing.Point(8, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Consultation";
            this.gpbControlPanel2.Controls.Add(this.label7);
            // txtConsultingFee
            this.txtConsultingFee.Location = new System.Drawing.Point(94, 80);
            this.txtConsultingFee.Name = "txtConsultingFee";
            this.txtConsultingFee.Size = new System.Drawing.Size(80, 20);
            this.txtConsultingFee.TabIndex = 15;
            this.gpbControlPanel2.Controls.Add(this.txtConsultingFee);
            // label8
            this.label8.Location = new System.Drawing.Point(180, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 16;
            this.label8.Text = "Valid Days";
            this.gpbControlPanel2.Controls.Add(this.label8);
            // nudValidDays
            this.nudValidDays.Location = new System.Drawing.Point(251, 80);
            this.nudValidDays.Name = "nudValidDays";
            this.nudValidDays.Size = new System.Drawing.Size(55, 20);
            this.nudValidDays.TabIndex = 17;
            this.nudValidDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.gpbControlPanel2.Controls.Add(this.nudValidDays);
            // label9
            this.label9.Location = new System.Drawing.Point(312, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "Valid Visits";
            this.gpbControlPanel2.Controls.Add(this.label9);
            // nudValidVisits
            this.nudValidVisits.Location = new System.Drawing.Point(388, 80);
            this.nudValidVisits.Name = "nudValidVisits";
            this.nudValidVisits.Size = new System.Drawing.Size(55, 20);
            this.nudValidVisits.TabIndex = 19;
            this.nudValidVisits.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.gpbControlPanel2.Controls.Add(this.nudValidVisits);
            // label10
            this.label10.Location = new System.Drawing.Point(449, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.TabIndex = 20;
            this.label10.Text = "Visit Fee";
            this.gpbControlPanel2.Controls.Add(this.label10);
            // txtVisitFee
            this.txtVisitFee.Location = new System.Drawing.Point(515, 80);
            this.txtVisitFee.Name = "txtVisitFee";
            this.txtVisitFee.Size = new System.Drawing.Size(80, 20);
            this.txtVisitFee.TabIndex = 21;
            this.gpbControlPanel2.Controls.Add(this.txtVisitFee);
            // label11
            this.label11.Location = new System.Drawing.Point(8, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 22;
            this.label11.Text = "Reconsultation";
            this.gpbControlPanel2.Controls.Add(this.label11);
            // txtReConsultingFee
            this.txtReConsultingFee.Location = new System.Drawing.Point(94, 106);
            this.txtReConsultingFee.Name = "txtReConsultingFee";
            this.txtReConsultingFee.Size = new System.Drawing.Size(80, 20);
            this.txtReConsultingFee.TabIndex = 23;
            this.gpbControlPanel2.Controls.Add(this.txtReConsultingFee);
            // label12
            this.label12.Location = new System.Drawing.Point(180, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 24;
            this.label12.Text = "Valid Days";
            this.gpbControlPanel2.Controls.Add(this.label12);
            // nudReValidDays
            this.nudReValidDays.Location = new System.Drawing.Point(251, 106);
            this.nudReValidDays.Name = "nudReValidDays";
            this.nudReValidDays.Size = new System.Drawing.Size(55, 20);
            this.nudReValidDays.TabIndex = 25;
            this.nudReValidDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.gpbControlPanel2.Controls.Add(this.nudReValidDays);
            // label13
            this.label13.Location = new System.Drawing.Point(312, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 20);
            this.label13.TabIndex = 26;
            this.label13.Text = "Valid Visits";
            this.gpbControlPanel2.Controls.Add(this.label13);
            // nudReValidVisits
            this.nudReValidVisits.Location = new System.Drawing.Point(388, 106);
            this.nudReValidVisits.Name = "nudReValidVisits";
            this.nudReValidVisits.Size = new System.Drawing.Size(55, 20);
            this.nudReValidVisits.TabIndex = 27;
            this.nudReValidVisits.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.gpbControlPanel2.Controls.Add(this.nudReValidVisits);
            // label14
            this.label14.Location = new System.Drawing.Point(8, 135);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 20);
            this.label14.TabIndex = 28;
            this.label14.Text = "Remarks";
            this.gpbControlPanel2.Controls.Add(this.label14);
            // txtRemarks
            this.txtRemarks.Location = new System.Drawing.Point(74, 132);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(300, 20);
            this.txtRemarks.TabIndex = 29;
            this.gpbControlPanel2.Controls.Add(this.txtRemarks);
            // label15
            this.label15.Location = new System.Drawing.Point(380, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(130, 20);
            this.label15.TabIndex = 30;
            this.label15.Text = "Qualification in Print";
            this.gpbControlPanel2.Controls.Add(this.label15);
            // txtQlfnInPrint
            this.txtQlfnInPrint.Location = new System.Drawing.Point(516, 132);
            this.txtQlfnInPrint.Name = "txtQlfnInPrint";
            this.txtQlfnInPrint.Size = new System.Drawing.Size(300, 20);
            this.txtQlfnInPrint.TabIndex = 31;
            this.gpbControlPanel2.Controls.Add(this.txtQlfnInPrint);
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(8, 158);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 24);
            this.btnAdd.TabIndex = 32;
            this.btnAdd.Text = "OK";
            this.gpbControlPanel2.Controls.Add(this.btnAdd);
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(84, 158);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 24);
            this.btnEdit.TabIndex = 33;
            this.btnEdit.Text = "Edit";
            this.gpbControlPanel2.Controls.Add(this.btnEdit);
            // btnRemove
            this.btnRemove.Location = new System.Drawing.Point(160, 158);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 24);
            this.btnRemove.TabIndex = 34;
            this.btnRemove.Text = "Remove";
            this.gpbControlPanel2.Controls.Add(this.btnRemove);
            // btnClear
            this.btnClear.Location = new System.Drawing.Point(236, 158);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 24);
            this.btnClear.TabIndex = 35;
            this.btnClear.Text = "Clear";
            this.gpbControlPanel2.Controls.Add(this.btnClear);
            // btnPrintPdf
            this.btnPrintPdf.Location = new System.Drawing.Point(312, 158);
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Size = new System.Drawing.Size(70, 24);
            this.btnPrintPdf.TabIndex = 36;
            this.btnPrintPdf.Text = "PDF";
            this.gpbControlPanel2.Controls.Add(this.btnPrintPdf);
            // btnHelp
            this.btnHelp.Location = new System.Drawing.Point(388, 158);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(70, 24);
            this.btnHelp.TabIndex = 37;
            this.btnHelp.Text = "Help";
            this.gpbControlPanel2.Controls.Add(this.btnHelp);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(464, 158);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Close";
            this.gpbControlPanel2.Controls.Add(this.btnClose);
            // lblHelp
            this.lblHelp.Location = new System.Drawing.Point(8, 211);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(940, 20);
            this.lblHelp.TabIndex = 39;
            this.tabPage1.Controls.Add(this.lblHelp);
            // label2
            this.label2.Location = new System.Drawing.Point(8, 237);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(940, 20);
            this.label2.TabIndex = 40;
            this.tabPage1.Controls.Add(this.label2);
            // g1
            this.g1.Location = new System.Drawing.Point(8, 260);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(950, 340);
            this.g1.TabIndex = 41;
            this.tabPage1.Controls.Add(this.g1);
            // cmdPlus
            this.cmdPlus.Location = new System.Drawing.Point(8, 8);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Size = new System.Drawing.Size(30, 24);
            this.cmdPlus.TabIndex = 42;
            this.cmdPlus.Text = "+";
            this.tabPage2.Controls.Add(this.cmdPlus);
            // txtSl2
            this.txtSl2.Location = new System.Drawing.Point(44, 8);
            this.txtSl2.Name = "txtSl2";
            this.txtSl2.Size = new System.Drawing.Size(40, 20);
            this.txtSl2.TabIndex = 43;
            this.tabPage2.Controls.Add(this.txtSl2);
            // txtDoctor2
            this.txtDoctor2.Location = new System.Drawing.Point(90, 8);
            this.txtDoctor2.Name = "txtDoctor2";
            this.txtDoctor2.Size = new System.Drawing.Size(150, 20);
            this.txtDoctor2.TabIndex = 44;
            this.tabPage2.Controls.Add(this.txtDoctor2);
            // txtComplaint2
            this.txtComplaint2.Location = new System.Drawing.Point(246, 8);
            this.txtComplaint2.Name = "txtComplaint2";
            this.txtComplaint2.Size = new System.Drawing.Size(120, 20);
            this.txtComplaint2.TabIndex = 45;
            this.tabPage2.Controls.Add(this.txtComplaint2);
            // txtHistory2
            this.txtHistory2.Location = new System.Drawing.Point(372, 8);
            this.txtHistory2.Name = "txtHistory2";
            this.txtHistory2.Size = new System.Drawing.Size(120, 20);
            this.txtHistory2.TabIndex = 46;
            this.tabPage2.Controls.Add(this.txtHistory2);
            // txtFinding2
            this.txtFinding2.Location = new System.Drawing.Point(498, 8);
            this.txtFinding2.Name = "txtFinding2";
            this.txtFinding2.Size = new System.Drawing.Size(120, 20);
            this.txtFinding2.TabIndex = 47;
            this.tabPage2.Controls.Add(this.txtFinding2);
            // txtDiagnosis2
            this.txtDiagnosis2.Location = new System.Drawing.Point(624, 8);
            this.txtDiagnosis2.Name = "txtDiagnosis2";
            this.txtDiagnosis2.Size = new System.Drawing.Size(120, 20);
            this.txtDiagnosis2.TabIndex = 48;
            this.tabPage2.Controls.Add(this.txtDiagnosis2);
            // txtTreatment2
            this.txtTreatment2.Location = new System.Drawing.Point(750, 8);
            this.txtTreatment2.Name = "txtTreatment2";
            this.txtTreatment2.Size = new System.Drawing.Size(120, 20);
            this.txtTreatment2.TabIndex = 49;
            this.tabPage2.Controls.Add(this.txtTreatment2);
            // g2
            this.g2.Location = new System.Drawing.Point(8, 38);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(900, 300);
            this.g2.TabIndex = 50;
            this.tabPage2.Controls.Add(this.g2);
            // g22
            this.g22.Location = new System.Drawing.Point(8, 344);
            this.g22.Name = "g22";
            this.g22.Size = new System.Drawing.Size(320, 280);
            this.g22.TabIndex = 51;
            this.tabPage2.Controls.Add(this.g22);
            // btnAdd2
            this.btnAdd2.Location = new System.Drawing.Point(334, 344);
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new System.Drawing.Size(70, 24);
            this.btnAdd2.TabIndex = 52;
            this.btnAdd2.Text = "OK";
            this.tabPage2.Controls.Add(this.btnAdd2);
            // btnClear2
            this.btnClear2.Location = new System.Drawing.Point(410, 344);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(70, 24);
            this.btnClear2.TabIndex = 53;
            this.btnClear2.Text = "Clear";
            this.tabPage2.Controls.Add(this.btnClear2);
            // txtSl3
            this.txtSl3.Location = new System.Drawing.Point(8, 8);
            this.txtSl3.Name = "txtSl3";
            this.txtSl3.Size = new System.Drawing.Size(40, 20);
            this.txtSl3.TabIndex = 54;
            this.tabPage3.Controls.Add(this.txtSl3);
            // txtDoctor3
            this.txtDoctor3.Location = new System.Drawing.Point(54, 8);
            this.txtDoctor3.Name = "txtDoctor3";
            this.txtDoctor3.Size = new System.Drawing.Size(150, 20);
            this.txtDoctor3.TabIndex = 55;
            this.tabPage3.Controls.Add(this.txtDoctor3);
            // txtComplaint3
            this.txtComplaint3.Location = new System.Drawing.Point(210, 8);
            this.txtComplaint3.Name = "txtComplaint3";
            this.txtComplaint3.Size = new System.Drawing.Size(120, 20);
            this.txtComplaint3.TabIndex = 56;
            this.tabPage3.Controls.Add(this.txtComplaint3);
            // txtHistory3
            this.txtHistory3.Location = new System.Drawing.Point(336, 8);
            this.txtHistory3.Name = "txtHistory3";
            this.txtHistory3.Size = new System.Drawing.Size(120, 20);
            this.txtHistory3.TabIndex = 57;
            this.tabPage3.Controls.Add(this.txtHistory3);
            // txtFinding3
            this.txtFinding3.Location = new System.Drawing.Point(462, 8);
            this.txtFinding3.Name = "txtFinding3";
            this.txtFinding3.Size = new System.Drawing.Size(120, 20);
            this.txtFinding3.TabIndex = 58;
            this.tabPage3.Controls.Add(this.txtFinding3);
            // txtDiagnosis3
            this.txtDiagnosis3.Location = new System.Drawing.Point(588, 8);
            this.txtDiagnosis3.Name = "txtDiagnosis3";
            this.txtDiagnosis3.Size = new System.Drawing.Size(120, 20);
            this.txtDiagnosis3.TabIndex = 59;
            this.tabPage3.Controls.Add(this.txtDiagnosis3);
            // txtTreatment3
            this.txtTreatment3.Location = new System.Drawing.Point(714, 8);
            this.txtTreatment3.Name = "txtTreatment3";
            this.txtTreatment3.Size = new System.Drawing.Size(120, 20);
            this.txtTreatment3.TabIndex = 60;
            this.tabPage3.Controls.Add(this.txtTreatment3);
            // g3
            this.g3.Location = new System.Drawing.Point(8, 34);
            this.g3.Name = "g3";
            this.g3.Size = new System.Drawing.Size(900, 300);
            this.g3.TabIndex = 61;
            this.tabPage3.Controls.Add(this.g3);
            // g32
            this.g32.Location = new System.Drawing.Point(8, 340);
            this.g32.Name = "g32";
            this.g32.Size = new System.Drawing.Size(320, 280);
            this.g32.TabIndex = 62;
            this.tabPage3.Controls.Add(this.g32);
            // button15
            this.button15.Location = new System.Drawing.Point(334, 340);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(70, 24);
            this.button15.TabIndex = 63;
            this.button15.Text = "OK";
            this.tabPage3.Controls.Add(this.button15);
            // button16
            this.button16.Location = new System.Drawing.Point(410, 340);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(70, 24);
            this.button16.TabIndex = 64;
            this.button16.Text = "Clear";
            this.tabPage3.Controls.Add(this.button16);
            // g44
            this.g44.Location = new System.Drawing.Point(8, 8);
            this.g44.Name = "g44";
            this.g44.Size = new System.Drawing.Size(500, 500);
            this.g44.TabIndex = 65;
            this.tabPage4.Controls.Add(this.g44);
            // label16
            this.label16.Location = new System.Drawing.Point(514, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 20);
            this.label16.TabIndex = 66;
            this.label16.Text = "Line 1";
            this.tabPage4.Controls.Add(this.label16);
            // txtLine1
            this.txtLine1.Location = new System.Drawing.Point(570, 8);
            this.txtLine1.Name = "txtLine1";
            this.txtLine1.Size = new System.Drawing.Size(300, 20);
            this.txtLine1.TabIndex = 67;
            this.tabPage4.Controls.Add(this.txtLine1);
            // label17
            this.label17.Location = new System.Drawing.Point(520, 39);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 20);
            this.label17.TabIndex = 68;
            this.label17.Text = "Line 2";
            this.tabPage4.Controls.Add(this.label17);
            // txtLine2
            this.txtLine2.Location = new System.Drawing.Point(576, 36);
            this.txtLine2.Name = "txtLine2";
            this.txtLine2.Size = new System.Drawing.Size(300, 20);
            this.txtLine2.TabIndex = 69;
            this.tabPage4.Controls.Add(this.txtLine2);
            // label18
            this.label18.Location = new System.Drawing.Point(520, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 20);
            this.label18.TabIndex = 70;
            this.label18.Text = "Line 3";
            this.tabPage4.Controls.Add(this.label18);
            // txtLine3
            this.txtLine3.Location = new System.Drawing.Point(576, 64);
            this.txtLine3.Name = "txtLine3";
            this.txtLine3.Size = new System.Drawing.Size(300, 20);
            this.txtLine3.TabIndex = 71;
            this.tabPage4.Controls.Add(this.txtLine3);
            // label19
            this.label19.Location = new System.Drawing.Point(520, 95);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 20);
            this.label19.TabIndex = 72;
            this.label19.Text = "Line 4";
            this.tabPage4.Controls.Add(this.label19);
            // txtLine4
            this.txtLine4.Location = new System.Drawing.Point(576, 92);
            this.txtLine4.Name = "txtLine4";
            this.txtLine4.Size = new System.Drawing.Size(300, 20);
            this.txtLine4.TabIndex = 73;
            this.tabPage4.Controls.Add(this.txtLine4);
            // chkPrintInLetterPad
            this.chkPrintInLetterPad.Location = new System.Drawing.Point(520, 123);
            this.chkPrintInLetterPad.Name = "chkPrintInLetterPad";
            this.chkPrintInLetterPad.Size = new System.Drawing.Size(150, 20);
            this.chkPrintInLetterPad.TabIndex = 74;
            this.chkPrintInLetterPad.Text = "Print in Letter Pad";
            this.tabPage4.Controls.Add(this.chkPrintInLetterPad);
            // btnLetterPad
            this.btnLetterPad.Location = new System.Drawing.Point(676, 120);
            this.btnLetterPad.Name = "btnLetterPad";
            this.btnLetterPad.Size = new System.Drawing.Size(70, 24);
            this.btnLetterPad.TabIndex = 75;
            this.btnLetterPad.Text = "OK";
            this.tabPage4.Controls.Add(this.btnLetterPad);
            // btnClear4
            this.btnClear4.Location = new System.Drawing.Point(752, 120);
            this.btnClear4.Name = "btnClear4";
            this.btnClear4.Size = new System.Drawing.Size(70, 24);
            this.btnClear4.TabIndex = 76;
            this.btnClear4.Text = "Clear";
            this.tabPage4.Controls.Add(this.btnClear4);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.txtConsultingFee.Enter += new System.EventHandler(this.txtConsultingFee_Enter);
            this.txtReConsultingFee.Enter += new System.EventHandler(this.txtConsultingFee_Enter);
            this.txtVisitFee.Enter += new System.EventHandler(this.txtConsultingFee_Enter);
            this.txtConsultingFee.Leave += new System.EventHandler(this.txtConsultingFee_Leave);
            this.txtReConsultingFee.Leave += new System.EventHandler(this.txtConsultingFee_Leave);
            this.txtVisitFee.Leave += new System.EventHandler(this.txtConsultingFee_Leave);
            this.txtConsultingFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsultingFee_KeyPress);
            this.txtReConsultingFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsultingFee_KeyPress);
            this.txtVisitFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsultingFee_KeyPress);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnDeptSearch.Click += new System.EventHandler(this.btnDeptSearch_Click);
            this.txtEmpNo.Leave += new System.EventHandler(this.txtEmployeeNo_Leave);
            this.btnPrintPdf.Click += new System.EventHandler(this.btnPrintPdf_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            this.button16.Click += new System.EventHandler(this.button16_Click);
            this.g22.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g3_EditingControlShowing);
            this.g32.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g5_EditingControlShowing);
            this.g44.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g44_CellClick);
            this.btnLetterPad.Click += new System.EventHandler(this.btnLetterPad_Click);
            this.btnClear4.Click += new System.EventHandler(this.btnClear4_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // EmployeeDoctors1
            this.ClientSize = new System.Drawing.Size(980, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "EmployeeDoctors1";
            this.Text = "Doctors";
            this.Load += new System.EventHandler(this.EmployeeDoctor_Load);
        }

        #endregion
    }
}
