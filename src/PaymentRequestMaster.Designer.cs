namespace Welsaren
{
    partial class PaymentRequestMaster
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Plain layout: the request header and its lines on top, the approval list below.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblEmpNo = new System.Windows.Forms.Label();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbStaffType = new System.Windows.Forms.ComboBox();
            this.lblAcName = new System.Windows.Forms.Label();
            this.txtAcName = new System.Windows.Forms.TextBox();
            this.lblParticulars = new System.Windows.Forms.Label();
            this.txtParticulars = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnPass = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            //
            // header row
            //
            this.lblEntryNo.Location = new System.Drawing.Point(12, 15);
            this.lblEntryNo.Size = new System.Drawing.Size(70, 20);
            this.lblEntryNo.Text = "Entry No";
            this.txtEntryNo.Location = new System.Drawing.Point(85, 12);
            this.txtEntryNo.Size = new System.Drawing.Size(110, 20);
            this.txtEntryNo.ReadOnly = true;
            this.lblDate.Location = new System.Drawing.Point(205, 15);
            this.lblDate.Size = new System.Drawing.Size(40, 20);
            this.lblDate.Text = "Date";
            this.dtpDate.Location = new System.Drawing.Point(248, 12);
            this.dtpDate.Size = new System.Drawing.Size(200, 20);
            this.txtTime.Location = new System.Drawing.Point(452, 12);
            this.txtTime.Size = new System.Drawing.Size(50, 20);
            this.lblEmpNo.Location = new System.Drawing.Point(512, 15);
            this.lblEmpNo.Size = new System.Drawing.Size(95, 20);
            this.lblEmpNo.Text = "By [Emp No]";
            this.cmbEmpNo.Location = new System.Drawing.Point(610, 12);
            this.cmbEmpNo.Size = new System.Drawing.Size(110, 21);
            this.lblType.Location = new System.Drawing.Point(730, 15);
            this.lblType.Size = new System.Drawing.Size(70, 20);
            this.lblType.Text = "Payment to";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "Suppliers/Contractors/Loans", "Staff/Labourers", "Expenses" });
            this.cmbType.Location = new System.Drawing.Point(803, 12);
            this.cmbType.Size = new System.Drawing.Size(180, 21);
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbStaffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStaffType.Items.AddRange(new object[] { "S;Staff", "L;Labourers" });
            this.cmbStaffType.Location = new System.Drawing.Point(885, 64);
            this.cmbStaffType.Size = new System.Drawing.Size(100, 21);
            //
            // request line
            //
            this.lblAcName.Location = new System.Drawing.Point(12, 45);
            this.lblAcName.Size = new System.Drawing.Size(300, 20);
            this.lblAcName.Text = "Pay to [A/c Name]";
            this.txtAcName.Location = new System.Drawing.Point(12, 65);
            this.txtAcName.Size = new System.Drawing.Size(300, 20);
            this.lblParticulars.Location = new System.Drawing.Point(316, 45);
            this.lblParticulars.Size = new System.Drawing.Size(300, 20);
            this.lblParticulars.Text = "Particulars";
            this.txtParticulars.Location = new System.Drawing.Point(316, 65);
            this.txtParticulars.Size = new System.Drawing.Size(300, 20);
            this.lblAmount.Location = new System.Drawing.Point(620, 45);
            this.lblAmount.Size = new System.Drawing.Size(100, 20);
            this.lblAmount.Text = "Amount";
            this.txtAmount.Location = new System.Drawing.Point(620, 65);
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btnAdd.Location = new System.Drawing.Point(725, 63);
            this.btnAdd.Size = new System.Drawing.Size(75, 24);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new System.Drawing.Point(805, 63);
            this.btnRemove.Size = new System.Drawing.Size(75, 24);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.Location = new System.Drawing.Point(12, 92);
            this.g1.Size = new System.Drawing.Size(870, 150);
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.ReadOnly = true;
            this.lblRemarks.Location = new System.Drawing.Point(12, 252);
            this.lblRemarks.Size = new System.Drawing.Size(70, 20);
            this.lblRemarks.Text = "Remarks";
            this.txtRemarks.Location = new System.Drawing.Point(85, 249);
            this.txtRemarks.Size = new System.Drawing.Size(530, 20);
            this.btnSave.Location = new System.Drawing.Point(620, 247);
            this.btnSave.Size = new System.Drawing.Size(130, 24);
            this.btnSave.Text = "Save Request";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClear.Location = new System.Drawing.Point(755, 247);
            this.btnClear.Size = new System.Drawing.Size(75, 24);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            //
            // approval list
            //
            this.btnShow.Location = new System.Drawing.Point(12, 285);
            this.btnShow.Size = new System.Drawing.Size(150, 24);
            this.btnShow.Text = "Requests to Pass";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnPass.Location = new System.Drawing.Point(168, 285);
            this.btnPass.Size = new System.Drawing.Size(120, 24);
            this.btnPass.Text = "Pass Ticked";
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            this.btnReject.Location = new System.Drawing.Point(294, 285);
            this.btnReject.Size = new System.Drawing.Size(120, 24);
            this.btnReject.Text = "Reject Ticked";
            this.btnReject.Click += new System.EventHandler(this.btnPass_Click);
            this.btnExit.Location = new System.Drawing.Point(420, 285);
            this.btnExit.Size = new System.Drawing.Size(75, 24);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.lblTotal.Location = new System.Drawing.Point(505, 289);
            this.lblTotal.Size = new System.Drawing.Size(300, 20);
            this.g2.AllowUserToAddRows = false;
            this.g2.Location = new System.Drawing.Point(12, 315);
            this.g2.Size = new System.Drawing.Size(985, 300);
            //
            // PaymentRequestMaster
            //
            this.ClientSize = new System.Drawing.Size(1000, 630);
            this.Controls.Add(this.lblEntryNo);
            this.Controls.Add(this.txtEntryNo);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblEmpNo);
            this.Controls.Add(this.cmbEmpNo);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbStaffType);
            this.Controls.Add(this.lblAcName);
            this.Controls.Add(this.txtAcName);
            this.Controls.Add(this.lblParticulars);
            this.Controls.Add(this.txtParticulars);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnPass);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.g2);
            this.Name = "PaymentRequestMaster";
            this.Text = "Payment Request / Approval";
            this.Load += new System.EventHandler(this.PaymentRequestMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEntryNo;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label lblEmpNo;
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbStaffType;
        private System.Windows.Forms.Label lblAcName;
        private System.Windows.Forms.TextBox txtAcName;
        private System.Windows.Forms.Label lblParticulars;
        private System.Windows.Forms.TextBox txtParticulars;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridView g2;
    }
}
