namespace Welsaren
{
    partial class ComplaintsCatDoc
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbList = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "List";
            // cmbList
            this.cmbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbList.Items.AddRange(new object[] { "COMPLAINT LIST", "CLINICAL FINDINGS LIST", "PATIENT HISTORY LIST", "DIAGNOSIS LIST", "MEDICINE LIST" });
            this.cmbList.Location = new System.Drawing.Point(75, 12);
            this.cmbList.Name = "cmbList";
            this.cmbList.Size = new System.Drawing.Size(250, 21);
            this.cmbList.SelectedIndexChanged += new System.EventHandler(this.cmbList_SelectedIndexChanged);
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(480, 400);
            // tabPage1: a new entry and the list
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtEntry);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "New Entries";
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "New Entry";
            this.txtEntry.Location = new System.Drawing.Point(70, 9);
            this.txtEntry.MaxLength = 200;
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(300, 20);
            this.btnAdd.Location = new System.Drawing.Point(380, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.ColumnCount = 3;
            this.g1.Columns[0].HeaderText = "S#";
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[1].Visible = false;
            this.g1.Columns[2].HeaderText = "Entry";
            this.g1.Columns[2].Width = 360;
            this.g1.Location = new System.Drawing.Point(6, 40);
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new System.Drawing.Size(460, 325);
            // tabPage2: the department's or doctor's own entries
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.cmbCategory);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cmbDoctor);
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage2.Controls.Add(this.btnOk);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "In Dept/Doctor";
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Text = "Dept";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(70, 9);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(160, 21);
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.label4.Location = new System.Drawing.Point(240, 12);
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.Text = "Doctor";
            this.cmbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoctor.Location = new System.Drawing.Point(290, 9);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(170, 21);
            this.cmbDoctor.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.g2.AllowUserToAddRows = false;
            this.g2.Columns.Add("id", "Id");
            this.g2.Columns.Add("entry", "Entry");
            this.g2.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn());
            this.g2.Columns[0].Visible = false;
            this.g2.Columns[1].ReadOnly = true;
            this.g2.Columns[1].Width = 340;
            this.g2.Columns[2].HeaderText = "In Dept";
            this.g2.Columns[2].Width = 70;
            this.g2.Location = new System.Drawing.Point(6, 40);
            this.g2.Name = "g2";
            this.g2.RowHeadersVisible = false;
            this.g2.Size = new System.Drawing.Size(460, 290);
            this.btnOk.Location = new System.Drawing.Point(391, 338);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(417, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // ComplaintsCatDoc
            this.ClientSize = new System.Drawing.Size(504, 485);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbList);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Name = "ComplaintsCatDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Complaints, Findings, History and Diagnosis Lists";
            this.Load += new System.EventHandler(this.ComplaintsCatDoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbList;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEntry;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
