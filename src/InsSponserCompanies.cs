/*
 * Maintains a list of sponsor companies (insurance or working companies) through stored procedures
 * on the shared DbModule.con connection. On load the form builds two stored-procedure commands,
 * cmdR for reading and cmdW for writing, then fills the grid. A grid click copies that row into
 * the input boxes and remembers its id in clickedId, and that id decides which row an edit or
 * removal targets. After any change, clearControls resets the inputs and unbinds the grid, and
 * showItems binds it again. Handlers that touch cmdR or cmdW depend on sponseredCompanies_Load
 * having created them first.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class InsSponserCompanies : Form
    {
        private IContainer components;
        private DataGridView g1;
        private GroupBox groupBox1;
        private RadioButton optCompany;
        private RadioButton optInsurance;
        private Label label3;
        private TextBox txtContactPerson;
        private Label label9;
        private TextBox txtWebsite;
        private Label label8;
        private TextBox txtEmail;
        private Label label6;
        private TextBox txtMobile;
        private Label label1;
        private TextBox txtAddress;
        private Label label2;
        private TextBox txtCompanyName;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button btnExit;
        private Button btnClear;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnAdd;
        /// <summary>
        /// Created in sponseredCompanies_Load; showItems reuses it with a new CommandText each
        /// time.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Shared by the save and delete paths, which each clear its parameters before adding their
        /// own, so stale parameters never carry over.
        /// </summary>
        private SqlCommand cmdW;
        private int clickedRow;
        /// <summary>
        /// Zero means no grid row is selected; it is set from hidden column 1 on a grid click and
        /// reset to zero by clearControls.
        /// </summary>
        private int clickedId;
        private Button btnHelp;

        public InsSponserCompanies()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Serves both the OK and Edit buttons, with sender telling them apart; both send the same
        /// procedure, and clickedId is zero for a new entry or the selected row's id for a change.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Whitespace-only names are rejected here, but the untrimmed text is what gets sent.
            if (this.txtCompanyName.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((sender == this.btnEdit) &&
                (this.clickedId == 0))
            {
                // Edit is only enabled after a grid click, so this guards against Edit being
                // reached while clickedId is still zero.
                MessageBox.Show("No Entry Selected to Change..", "Entry Missing!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    this.cmdW.CommandText = "add_edit_sponserCompanies";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pCompanyId", SqlDbType.SmallInt).Value = this.clickedId;
                    this.cmdW.Parameters.Add("@pCompanyName", SqlDbType.VarChar, 100).Value = this.txtCompanyName.Text;
                    // Empty optional fields are stored as the text "NA", so a grid click later
                    // shows "NA" in those boxes rather than blank.
                    this.cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar, 200).Value = (this.txtAddress.Text != "") ? this.txtAddress.Text : "NA";
                    this.cmdW.Parameters.Add("@pEmailId", SqlDbType.VarChar, 40).Value = (this.txtEmail.Text != "") ? this.txtEmail.Text : "NA";
                    this.cmdW.Parameters.Add("@pWebsite", SqlDbType.VarChar, 40).Value = (this.txtWebsite.Text != "") ? this.txtWebsite.Text : "NA";
                    // Only the insurance radio button is read; any other state sends "N".
                    this.cmdW.Parameters.Add("@pIc", SqlDbType.Char, 1).Value = (this.optInsurance.Checked) ? "Y" : "N";
                    this.cmdW.Parameters.Add("@pContactPerson", SqlDbType.VarChar).Value = (this.txtContactPerson.Text != "") ? this.txtContactPerson.Text : "NA";
                    this.cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = (this.txtMobile.Text != "") ? this.txtMobile.Text : "NA";
                    this.cmdW.ExecuteNonQuery();
                    MessageBox.Show("OK..");
                    // Clearing first unbinds the grid and resets clickedId, so the following
                    // showItems binds a fresh result.
                    this.clearControls();
                    this.showItems();
                }
                catch (Exception exception)
                {
                    // Matches a named database constraint in the full exception text, so the user
                    // sees a duplicate-name message instead of the raw database error.
                    if (exception.ToString().Contains("UQ__sponserCompanies__326C5B6A"))
                    {
                        MessageBox.Show("Duplicate Company name", this.txtCompanyName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(exception.Message.ToString());
                    }
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.clearControls();
            this.showItems();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string msg = "1. How to add an Insurance Company?\n\n(i) Type Insurance Company Name/Address/Email etc. and Click OK\n\n\n" +
                           "2. How to change the existing details of an Insurance Company?\n\n(i) Click on S# of the corresponding Insurance Company\n\n(ii) Make Changes and finally Click Edit\n\n\n" +
                           "3. How to remove an Insurance Company?\n\n(i) Click on S# of the corresponding Insurance Company\n(ii)Then Click Remove ";
            MessageBox.Show(msg, this.Text + "-Help?");
        }

        /// <summary>
        /// Acts only when a row is selected and both confirmations are answered Yes; because of
        /// short-circuiting, clickedId zero shows no dialog at all.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string delStatus = "Y";
            string msg = "";
            if (((this.clickedId > 0) &&
                 (MessageBox.Show("Delete Insurance Company Details?", this.txtCompanyName.Text, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)) &&
                (MessageBox.Show("Are you sure?", this.txtCompanyName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                 DialogResult.Yes))
            {
                try
                {
                    // Any answer other than "Y" blocks the delete, and that returned text is put
                    // into the message shown to the user.
                    delStatus = DbModule.check4Deletion("sponserCompanies", this.clickedId.ToString());
                    if (delStatus == "Y")
                    {
                        this.cmdW.CommandText = "delete_sponsorCompany ";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pCompanyId", SqlDbType.SmallInt).Value = this.clickedId;
                        this.cmdW.ExecuteNonQuery();
                        MessageBox.Show("OK, Removed..");
                        // Clearing also unbinds the grid and then binds a fresh result.
                        this.btnClear_Click(sender, e);
                    }
                    else
                    {
                        msg = "One/more " + delStatus + " Entries exist[s], Cannot be REMOVED....";
                        MessageBox.Show(msg, this.txtCompanyName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the form to new-entry mode: no selection, OK enabled, and Edit and Remove
        /// disabled. The grid is left empty, so callers follow with showItems.
        /// </summary>
        private void clearControls()
        {
            try
            {
                this.txtCompanyName.Text = "";
                this.txtMobile.Text = "";
                this.txtEmail.Text = "";
                this.txtWebsite.Text = "";
                this.txtAddress.Text = "";
                this.txtContactPerson.Text = "";
                this.optInsurance.Checked = true;
                this.txtCompanyName.Focus();
                this.clickedId = 0;
                this.g1.DataSource = null;
                this.btnAdd.Enabled = true;
                this.btnEdit.Enabled = false;
                this.btnRemove.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The upper bound skips the last grid row, which is the blank new-row placeholder the
        /// DataGridView adds while user row adding is allowed. Values are read from CurrentRow by
        /// fixed column positions 1 to 8. Any exception, such as a null cell, is ignored, leaving
        /// the boxes partly filled and clickedId unchanged.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.RowIndex < (this.g1.RowCount -1)))
                {
                    this.txtCompanyName.Text = this.g1.CurrentRow.Cells[2].Value.ToString();
                    this.txtAddress.Text = this.g1.CurrentRow.Cells[3].Value.ToString();
                    this.txtEmail.Text = this.g1.CurrentRow.Cells[4].Value.ToString();
                    this.txtWebsite.Text = this.g1.CurrentRow.Cells[5].Value.ToString();
                    // "Y" matches what btnAdd_Click sends for an insurance company.
                    if (this.g1.CurrentRow.Cells[6].Value.ToString() == "Y")
                    {
                        this.optInsurance.Checked = true;
                    }
                    else
                    {
                        this.optCompany.Checked = true;
                    }
                    this.txtContactPerson.Text = this.g1.CurrentRow.Cells[7].Value.ToString();
                    this.txtMobile.Text = this.g1.CurrentRow.Cells[8].Value.ToString();
                    this.clickedRow = e.RowIndex;
                    // Column 1 is hidden by showItems but still holds the id used by the edit and
                    // delete procedures.
                    this.clickedId = int.Parse(this.g1.CurrentRow.Cells[1].Value.ToString());
                    this.btnAdd.Enabled = false;
                    this.btnEdit.Enabled = true;
                    this.btnRemove.Enabled = true;
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Designer-style layout. Note that btnEdit.Click and btnAdd.Click are both wired to
        /// btnAdd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.g1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.optInsurance = new RadioButton();
            this.optCompany = new RadioButton();
            this.label3 = new Label();
            this.txtContactPerson = new TextBox();
            this.label9 = new Label();
            this.txtWebsite = new TextBox();
            this.label8 = new Label();
            this.txtEmail = new TextBox();
            this.label6 = new Label();
            this.txtMobile = new TextBox();
            this.label1 = new Label();
            this.txtAddress = new TextBox();
            this.label2 = new Label();
            this.txtCompanyName = new TextBox();
            this.groupBox3 = new GroupBox();
            this.btnHelp = new Button();
            this.btnExit = new Button();
            this.btnClear = new Button();
            this.btnRemove = new Button();
            this.btnEdit = new Button();
            this.btnAdd = new Button();
            ((ISupportInitialize) this.g1).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new Point(55, 176);
            this.g1.Name = "g1";
            this.g1.Size = new Size(746, 299);
            this.g1.TabIndex = 19;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtContactPerson);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtWebsite);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCompanyName);
            this.groupBox1.Location = new Point(55, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(748, 167);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox2.Controls.Add(this.optInsurance);
            this.groupBox2.Controls.Add(this.optCompany);
            this.groupBox2.Location = new Point(378, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(318, 44);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            this.optInsurance.AutoSize = true;
            this.optInsurance.Location = new Point(15, 16);
            this.optInsurance.Name = "optInsurance";
            this.optInsurance.Size = new Size(121, 17);
            this.optInsurance.TabIndex = 82;
            this.optInsurance.TabStop = true;
            this.optInsurance.Text = "Insurance Company";
            this.optInsurance.UseVisualStyleBackColor = true;
            this.optCompany.AutoSize = true;
            this.optCompany.Location = new Point(194, 16);
            this.optCompany.Name = "optCompany";
            this.optCompany.Size = new Size(112, 17);
            this.optCompany.TabIndex = 83;
            this.optCompany.TabStop = true;
            this.optCompany.Text = "Working Company";
            this.optCompany.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(418, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 13);
            this.label3.TabIndex = 81;
            this.label3.Text = "Contact Person";
            this.txtContactPerson.Location = new Point(378, 80);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.Size = new Size(155, 20);
            this.txtContactPerson.TabIndex = 80;
            this.txtContactPerson.KeyPress += new KeyPressEventHandler(this.txtContactPerson_KeyPress);
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(266, 64);
            this.label9.Name = "label9";
            this.label9.Size = new Size(46, 13);
            this.label9.TabIndex = 79;
            this.label9.Text = "Website";
            this.txtWebsite.Location = new Point(208, 80);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new Size(160, 20);
            this.txtWebsite.TabIndex = 74;
            this.txtWebsite.KeyPress += new KeyPressEventHandler(this.txtWebsite_KeyPress);
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(110, 63);
            this.label8.Name = "label8";
            this.label8.Size = new Size(32, 13);
            this.label8.TabIndex = 78;
            this.label8.Text = "Email";
            this.txtEmail.Location = new Point(50, 79);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(160, 20);
            this.txtEmail.TabIndex = 73;
            this.txtEmail.KeyPress += new KeyPressEventHandler(this.txtEmail_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(596, 64);
            this.label6.Name = "label6";
            this.label6.Size = new Size(38, 13);
            this.label6.TabIndex = 77;
            this.label6.Text = "Mobile";
            this.txtMobile.Location = new Point(536, 80);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(160, 20);
            this.txtMobile.TabIndex = 72;
            this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtMobile_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(488, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(96, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "Full Postal Address";
            this.txtAddress.Location = new Point(378, 30);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(318, 20);
            this.txtAddress.TabIndex = 71;
            this.txtAddress.KeyPress += new KeyPressEventHandler(this.txtAddress_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(128, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "* Company Name";
            this.txtCompanyName.Location = new Point(50, 30);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(318, 20);
            this.txtCompanyName.TabIndex = 70;
            this.txtCompanyName.KeyPress += new KeyPressEventHandler(this.txtCompanyName_KeyPress);
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.btnHelp);
            this.groupBox3.Controls.Add(this.btnExit);
            this.groupBox3.Controls.Add(this.btnClear);
            this.groupBox3.Controls.Add(this.btnRemove);
            this.groupBox3.Controls.Add(this.btnEdit);
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Location = new Point(55, 476);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(746, 78);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.btnHelp.Location = new Point(513, 27);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(85, 32);
            this.btnHelp.TabIndex = 23;
            this.btnHelp.Text = "Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnExit.Location = new Point(636, 27);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(84, 32);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnClear.Location = new Point(389, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(84, 32);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnRemove.Location = new Point(266, 27);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(84, 32);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnEdit.Location = new Point(143, 27);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(84, 32);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnAdd_Click);
            this.btnAdd.Location = new Point(24, 27);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(84, 32);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            ClientSize = new Size(860, 568);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.g1);
            base.Name = "InsSponserCompanies";
            this.Text = "Sponsered Companies";
            base.Load += new EventHandler(this.sponseredCompanies_Load);
            ((ISupportInitialize) this.g1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Binds the grid to the first table the procedure returns. Column 0 is overwritten with a
        /// 1-based serial number, for example three data rows give RowCount 4, so the loop runs 0
        /// to 2 and writes "1", "2", "3". Column 1 is hidden. Any failure, including fewer than
        /// four columns, is ignored, so the grid may be left empty.
        /// </summary>
        private void showItems()
        {
            try
            {
                DataSet set = new DataSet();
                this.cmdR.CommandText = "sponserCompanies_all";
                this.cmdR.Parameters.Clear();
                SqlDataAdapter adapter1 = new SqlDataAdapter();
                adapter1.SelectCommand = this.cmdR;
                adapter1.Fill(set);
                this.g1.DataSource = set.Tables[0];
                this.g1.Columns[1].Visible = false;
                for (int rowIndex = 0; rowIndex < this.g1.RowCount-1; rowIndex++)
                {
                    this.g1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                }
                this.g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[0].Width = 35;
                this.g1.Columns[2].Width = 150;
                this.g1.Columns[3].Width = 250;
            }
            catch (Exception)
            {
            }
        }

        private void sponseredCompanies_Load(object sender, EventArgs e)
        {
            // The commands must exist before showItems runs below; both use the connection held by
            // DbModule.
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            this.cmdR.CommandType = CommandType.StoredProcedure;
            this.cmdW.CommandType = CommandType.StoredProcedure;
            this.g1.BackgroundColor = this.BackColor;
            this.g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            this.g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            this.g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            this.g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            this.g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.optInsurance.Checked = true;
            this.btnEdit.Enabled = false;
            this.btnRemove.Enabled = false;
            // Upper-casing name, address and contact person means those values are stored in upper
            // case.
            this.txtCompanyName.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress.CharacterCasing = CharacterCasing.Upper;
            this.txtContactPerson.CharacterCasing = CharacterCasing.Upper;
            this.showItems();
            this.g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            try
            {
                // The background image is chosen by DbModule.rensalin; if the file is missing, the
                // exception is ignored and the form keeps its plain back colour.
                this.BackgroundImage = Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\Images\" + ((!DbModule.rensalin) ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception)
            {
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtEmail.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus in a fixed chain: name, address, email, website, contact person,
        /// mobile, then the OK button.
        /// </summary>
        private void txtCompanyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtAddress.Focus();
            }
        }

        private void txtContactPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtMobile.Focus();
            }
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtWebsite.Focus();
            }
        }

        /// <summary>
        /// Only digits and backspace reach the box; Enter also moves focus and is then dropped,
        /// since it is not a digit.
        /// </summary>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnAdd.Focus();
            }
            if ((!char.IsDigit(e.KeyChar) && (e.KeyChar != '\b')))
            {
                e.Handled = true;
            }
        }

        private void txtWebsite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtContactPerson.Focus();
            }
        }

        /// <summary>
        /// Every time the window handle is created, this bit is ORed into the extended style on top
        /// of the base parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }
    }
}
