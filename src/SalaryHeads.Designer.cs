namespace Welsaren
{
    partial class SalaryHeads
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmpNo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpWef;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmpNo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpWef = new System.Windows.Forms.DateTimePicker();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Emp No";
            this.txtEmpNo.Location = new System.Drawing.Point(80, 12);
            this.txtEmpNo.Size = new System.Drawing.Size(100, 22);
            this.btnSearch.Location = new System.Drawing.Point(190, 10);
            this.btnSearch.Size = new System.Drawing.Size(80, 27);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new System.Drawing.Point(280, 15);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Text = "Wef";
            this.dtpWef.Location = new System.Drawing.Point(80, 45);
            this.dtpWef.Size = new System.Drawing.Size(130, 22);
            this.g1.Location = new System.Drawing.Point(12, 80);
            this.g1.Size = new System.Drawing.Size(660, 330);
            this.g1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(500, 420);
            this.btnOk.Size = new System.Drawing.Size(80, 27);
            this.btnOk.Text = "OK";
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Location = new System.Drawing.Point(592, 420);
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.Text = "Close";
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(684, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEmpNo);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpWef);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Name = "SalaryHeads";
            this.Text = "Salary Master";
            this.Load += new System.EventHandler(this.SalaryHeads_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
