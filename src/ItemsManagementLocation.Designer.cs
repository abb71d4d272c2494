namespace Welsaren
{
    partial class ItemsManagementLocation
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbItemGroup = new System.Windows.Forms.ComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPack = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbRUnit = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSp1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHsn = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtReorder = new System.Windows.Forms.TextBox();
            this.btnUnits = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Group";
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.Location = new System.Drawing.Point(70, 12);
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Size = new System.Drawing.Size(160, 20);
            this.cmbCommodity.TabIndex = 0;
            this.cmbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Category";
            // 
            // cmbItemGroup
            // 
            this.cmbItemGroup.Location = new System.Drawing.Point(300, 12);
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Size = new System.Drawing.Size(200, 20);
            this.cmbItemGroup.TabIndex = 1;
            this.cmbItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemGroup.SelectedIndexChanged += new System.EventHandler(this.cmbItemGroup_SelectedIndexChanged);
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(510, 15);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax [%]:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(70, 42);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(60, 20);
            this.txtCode.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(140, 45);
            this.label4.Name = "label4";
            this.label4.Text = "Product Name";
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(220, 42);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(280, 20);
            this.txtItemName.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 75);
            this.label5.Name = "label5";
            this.label5.Text = "P/Unit";
            // 
            // cmbUnit
            // 
            this.cmbUnit.Location = new System.Drawing.Point(70, 72);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(90, 20);
            this.cmbUnit.TabIndex = 4;
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(170, 75);
            this.label6.Name = "label6";
            this.label6.Text = "Pack";
            // 
            // txtPack
            // 
            this.txtPack.Location = new System.Drawing.Point(205, 72);
            this.txtPack.Name = "txtPack";
            this.txtPack.Size = new System.Drawing.Size(45, 20);
            this.txtPack.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(260, 75);
            this.label7.Name = "label7";
            this.label7.Text = "R/Unit";
            // 
            // cmbRUnit
            // 
            this.cmbRUnit.Location = new System.Drawing.Point(305, 72);
            this.cmbRUnit.Name = "cmbRUnit";
            this.cmbRUnit.Size = new System.Drawing.Size(90, 20);
            this.cmbRUnit.TabIndex = 6;
            this.cmbRUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 105);
            this.label8.Name = "label8";
            this.label8.Text = "P/Rate";
            // 
            // txtPr
            // 
            this.txtPr.Location = new System.Drawing.Point(70, 102);
            this.txtPr.Name = "txtPr";
            this.txtPr.Size = new System.Drawing.Size(70, 20);
            this.txtPr.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(150, 105);
            this.label9.Name = "label9";
            this.label9.Text = "MRP";
            // 
            // txtMrp
            // 
            this.txtMrp.Location = new System.Drawing.Point(185, 102);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(70, 20);
            this.txtMrp.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(265, 105);
            this.label10.Name = "label10";
            this.label10.Text = "S/Rate";
            // 
            // txtSp1
            // 
            this.txtSp1.Location = new System.Drawing.Point(310, 102);
            this.txtSp1.Name = "txtSp1";
            this.txtSp1.Size = new System.Drawing.Size(70, 20);
            this.txtSp1.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(510, 45);
            this.label11.Name = "label11";
            this.label11.Text = "HSN";
            // 
            // txtHsn
            // 
            this.txtHsn.Location = new System.Drawing.Point(545, 42);
            this.txtHsn.Name = "txtHsn";
            this.txtHsn.Size = new System.Drawing.Size(90, 20);
            this.txtHsn.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(460, 75);
            this.label12.Name = "label12";
            this.label12.Text = "Reorder";
            // 
            // txtReorder
            // 
            this.txtReorder.Location = new System.Drawing.Point(515, 72);
            this.txtReorder.Name = "txtReorder";
            this.txtReorder.Size = new System.Drawing.Size(60, 20);
            this.txtReorder.TabIndex = 11;
            // 
            // btnUnits
            // 
            this.btnUnits.Location = new System.Drawing.Point(400, 71);
            this.btnUnits.Name = "btnUnits";
            this.btnUnits.Size = new System.Drawing.Size(50, 23);
            this.btnUnits.TabIndex = 12;
            this.btnUnits.Text = "Units";
            this.btnUnits.Click += new System.EventHandler(this.btnUnits_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(400, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(465, 100);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(60, 23);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(530, 100);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 15;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(600, 100);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 23);
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "X";
            this.btnExit.ForeColor = System.Drawing.Color.Maroon;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // g1
            // 
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(12, 135);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(760, 320);
            this.g1.TabIndex = 17;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // ItemsManagementLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(784, 467);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCommodity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbItemGroup);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtItemName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPack);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbRUnit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPr);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMrp);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSp1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtHsn);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtReorder);
            this.Controls.Add(this.btnUnits);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.g1);
            this.Name = "ItemsManagementLocation";
            this.Text = "Product Names";
            this.Load += new System.EventHandler(this.ItemsManagementLocation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCommodity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbItemGroup;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPack;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbRUnit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSp1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtHsn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtReorder;
        private System.Windows.Forms.Button btnUnits;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView g1;
    }
}
