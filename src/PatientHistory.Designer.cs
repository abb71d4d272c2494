namespace Welsaren
{
    partial class PatientHistory
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.g1 = new WidthGridView();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblIpNo = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblGuardian = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblDob = new System.Windows.Forms.Label();
            this.lblDob0 = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g2 = new WidthGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpFromDate = new DateTextPicker();
            this.btnSort = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.grpSearch.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.AllowUserToResizeColumns = false;
            this.g1.AllowUserToResizeRows = false;
            this.g1.ColumnHeadersHeight = 25;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g1.Location = new System.Drawing.Point(8, 73);
            this.g1.Name = "g1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.g1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.g1.Size = new System.Drawing.Size(841, 300);
            this.g1.TabIndex = 5;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.g1_RowHeaderMouseClick);
            // 
            // grpSearch
            // 
            this.grpSearch.BackColor = System.Drawing.Color.Transparent;
            this.grpSearch.Controls.Add(this.txtPatientNo);
            this.grpSearch.Controls.Add(this.btnSearchPatientNo);
            this.grpSearch.Controls.Add(this.lblPatientNo);
            this.grpSearch.Location = new System.Drawing.Point(8, 0);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(162, 61);
            this.grpSearch.TabIndex = 181;
            this.grpSearch.TabStop = false;
            // 
            // txtPatientNo
            // 
            this.txtPatientNo.Location = new System.Drawing.Point(6, 33);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(98, 20);
            this.txtPatientNo.TabIndex = 1;
            this.txtPatientNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            // 
            // btnSearchPatientNo
            // 
            this.btnSearchPatientNo.Location = new System.Drawing.Point(106, 31);
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Size = new System.Drawing.Size(49, 22);
            this.btnSearchPatientNo.TabIndex = 2;
            this.btnSearchPatientNo.Text = "&Search";
            this.btnSearchPatientNo.UseVisualStyleBackColor = true;
            this.btnSearchPatientNo.Click += new System.EventHandler(this.btnSearchPatientNo_Click);
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientNo.Location = new System.Drawing.Point(22, 12);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(70, 16);
            this.lblPatientNo.TabIndex = 59;
            this.lblPatientNo.Text = "Patient No";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.lblDepartment);
            this.groupBox3.Controls.Add(this.lblDoctor);
            this.groupBox3.Controls.Add(this.lblStatus);
            this.groupBox3.Controls.Add(this.lblIpNo);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.lblGuardian);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.lblGender);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.lblDob);
            this.groupBox3.Controls.Add(this.lblDob0);
            this.groupBox3.Controls.Add(this.lblPatient);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(265, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(584, 61);
            this.groupBox3.TabIndex = 182;
            this.groupBox3.TabStop = false;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(423, 13);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(30, 13);
            this.lblDepartment.TabIndex = 183;
            this.lblDepartment.Text = "Dept";
            this.lblDepartment.Visible = false;
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(376, 13);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(39, 13);
            this.lblDoctor.TabIndex = 182;
            this.lblDoctor.Text = "Doctor";
            this.lblDoctor.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(410, 31);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(78, 20);
            this.lblStatus.TabIndex = 181;
            this.lblStatus.Text = "status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIpNo
            // 
            this.lblIpNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIpNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblIpNo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpNo.Location = new System.Drawing.Point(491, 31);
            this.lblIpNo.Name = "lblIpNo";
            this.lblIpNo.Size = new System.Drawing.Size(88, 20);
            this.lblIpNo.TabIndex = 85;
            this.lblIpNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(516, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 16);
            this.label14.TabIndex = 84;
            this.label14.Text = "IP No";
            // 
            // lblGuardian
            // 
            this.lblGuardian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGuardian.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblGuardian.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGuardian.Location = new System.Drawing.Point(269, 31);
            this.lblGuardian.Name = "lblGuardian";
            this.lblGuardian.Size = new System.Drawing.Size(138, 20);
            this.lblGuardian.TabIndex = 83;
            this.lblGuardian.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(307, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 16);
            this.label12.TabIndex = 82;
            this.label12.Text = "Guardian";
            // 
            // lblGender
            // 
            this.lblGender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGender.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblGender.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGender.Location = new System.Drawing.Point(233, 31);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(34, 20);
            this.lblGender.TabIndex = 65;
            this.lblGender.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(235, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 16);
            this.label19.TabIndex = 64;
            this.label19.Text = "Sex";
            // 
            // lblDob
            // 
            this.lblDob.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDob.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblDob.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDob.Location = new System.Drawing.Point(169, 31);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(62, 20);
            this.lblDob.TabIndex = 63;
            this.lblDob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDob0
            // 
            this.lblDob0.AutoSize = true;
            this.lblDob0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDob0.Location = new System.Drawing.Point(182, 13);
            this.lblDob0.Name = "lblDob0";
            this.lblDob0.Size = new System.Drawing.Size(33, 16);
            this.lblDob0.TabIndex = 62;
            this.lblDob0.Text = "Age";
            // 
            // lblPatient
            // 
            this.lblPatient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPatient.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblPatient.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatient.Location = new System.Drawing.Point(5, 31);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(162, 20);
            this.lblPatient.TabIndex = 61;
            this.lblPatient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(41, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 16);
            this.label23.TabIndex = 60;
            this.label23.Text = "Patient Name";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnPdf);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Location = new System.Drawing.Point(8, 519);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(841, 62);
            this.groupBox1.TabIndex = 184;
            this.groupBox1.TabStop = false;
            // 
            // btnPdf
            // 
            this.btnPdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Location = new System.Drawing.Point(363, 19);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(94, 30);
            this.btnPdf.TabIndex = 207;
            this.btnPdf.Text = "&Print [Pdf]";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(207, 19);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(94, 30);
            this.btnClear.TabIndex = 206;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(51, 19);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(94, 30);
            this.btnExport.TabIndex = 205;
            this.btnExport.Text = "To Excel";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(675, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 30);
            this.btnClose.TabIndex = 201;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Location = new System.Drawing.Point(8, 377);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(841, 140);
            this.g2.TabIndex = 186;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(200, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 16);
            this.label7.TabIndex = 213;
            this.label7.Text = "From";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(176, 33);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(84, 20);
            this.dtpFromDate.TabIndex = 212;
            // 
            // btnSort
            // 
            this.btnSort.Location = new System.Drawing.Point(519, 536);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(94, 30);
            this.btnSort.TabIndex = 214;
            this.btnSort.Text = "Sort [Asc/Desc]";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // PatientHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(859, 607);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.g1);
            this.Name = "PatientHistory";
            this.Text = "PatientHistory";
            this.Load += new System.EventHandler(this.PatientHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label lblDob0;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblIpNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblGuardian;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Button btnSort;
    }
}
