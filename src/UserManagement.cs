/*
 * Windows Forms screen for login accounts with three tabs: one creates or re-points a user for an
 * employee, one changes a username and password, and one resets a password to the username. On
 * load it builds three SqlCommand objects over DbModule.con and reads a setting. It then runs
 * three permission checks that enable or disable each button group, fills the location, department
 * and employee lists, and reshapes the form according to the string in Tag. The combo handlers
 * chain: choosing a department refills the employee list, and choosing an employee decides whether
 * the add button works in add mode or edit mode. Passwords go through DbModule.Encryption with
 * DbModule.key and are sent as Base64 text. A progress bar borrowed from the main form's status
 * strip is shown and advanced during most database work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Holds the controls, the shared commands and a little state (load flag, store mode, last
    /// looked-up username) that the handlers below read and write.
    /// </summary>
    public class UserManagement : Form
    {
        private IContainer components;

        private GroupBox groupBox1;

        private TextBox txtPassword;

        private TextBox txtUsername;

        private Label lblPwd;

        private Label label1;

        private ComboBox cmbEmployee;

        private Label label4;

        private Button btnAdd;

        private Button btnRemove;

        private Button btnCancel;

        private Button btnOk;

        private TextBox txtRetypePassword;

        private Label lblRetypePwd;

        private Button btnClose;

        private Button btnClose3;

        private ComboBox cmbDepartment;

        private Label label54;

        private GroupBox gpbNewUser;

        private GroupBox gpbEditUser;

        private ComboBox cmbLocation;

        private Label label2;

        private Button btnHelp;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private GroupBox groupBox2;

        private TextBox txtNewUsername;

        private Label lblNewUsername;

        private TextBox txtOldUsername;

        private Label lblOldUsername;

        private TextBox txtOldPassword;

        private TextBox txtRetypeNewPassword;

        private TextBox txtNewPassword;

        private Label lblRetypeNewPassword;

        private Label lblNewPassword;

        private Label lblOldPassword;

        private TabPage tabPage3;

        private GroupBox groupBox3;

        private TextBox txtUsername3;

        private Button btnSearchUser3;

        private Label label5;

        private GroupBox gpbResetPwd;

        private Button btnResetPwd3;

        private Button button3;

        private Label lblUserDetails3;

        private Label lblHelp3;

        private Label label6;

        /// <summary>
        /// Read command, set to stored-procedure mode in Users_Load. Every lookup reuses it by
        /// changing CommandText and clearing Parameters first, so parameters from one call never
        /// carry into the next.
        /// </summary>
        private SqlCommand cmdR;

        /// <summary>
        /// Write command for inserts and updates, also in stored-procedure mode.
        /// </summary>
        private SqlCommand cmdW;

        /// <summary>
        /// Text-mode command (its CommandType is left at the default), used only by
        /// btnSearchUser3_Click for an inline query.
        /// </summary>
        private SqlCommand cmdT;

        /// <summary>
        /// Set true at the end of Users_Load. cmbDepartment_SelectedIndexChanged checks it, so
        /// selecting "-Select One-" during loading does not run an employee query before Users_Load
        /// fills the list itself.
        /// </summary>
        private bool formLoaded = false;

        /// <summary>
        /// True when the select_entryValue setting for medicalStore returns "1"; it changes only
        /// the wording of the location prompts.
        /// </summary>
        private bool medicalStore = false;
        /// <summary>
        /// Taken from item 3 of the main form's status strip in Users_Load. Handlers set Maximum to
        /// 200, show the bar, step Value toward 175 and hide it when done.
        /// </summary>
        private ToolStripProgressBar mainPgbar;

        /// <summary>
        /// Last username looked up in txtOldUsername_Leave, kept so that leaving the box again with
        /// the same text does not repeat the query.
        /// </summary>
        private string oldUsername = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. tabPage2 is added to tabControl1 before tabPage3 and
        /// tabPage1, so with SelectedIndex 0 the "Change Login Details" tab opens first. All three
        /// X buttons share btnClose_Click, the button captioned Clear is wired to btnClear_Click,
        /// and btnResetPwd3 starts disabled until a search finds a user.
        /// </summary>
        private void InitializeComponent()
        {
            gpbNewUser = new GroupBox();
            btnHelp = new Button();
            btnClose = new Button();
            btnAdd = new Button();
            btnRemove = new Button();
            groupBox1 = new GroupBox();
            cmbLocation = new ComboBox();
            cmbDepartment = new ComboBox();
            label54 = new Label();
            txtRetypePassword = new TextBox();
            lblRetypePwd = new Label();
            txtPassword = new TextBox();
            txtUsername = new TextBox();
            lblPwd = new Label();
            label1 = new Label();
            cmbEmployee = new ComboBox();
            label4 = new Label();
            gpbEditUser = new GroupBox();
            btnOk = new Button();
            btnClose3 = new Button();
            btnCancel = new Button();
            label2 = new Label();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            groupBox2 = new GroupBox();
            txtNewUsername = new TextBox();
            lblNewUsername = new Label();
            txtOldUsername = new TextBox();
            lblOldUsername = new Label();
            txtOldPassword = new TextBox();
            txtRetypeNewPassword = new TextBox();
            txtNewPassword = new TextBox();
            lblRetypeNewPassword = new Label();
            lblNewPassword = new Label();
            lblOldPassword = new Label();
            tabPage3 = new TabPage();
            lblHelp3 = new Label();
            label6 = new Label();
            groupBox3 = new GroupBox();
            lblUserDetails3 = new Label();
            txtUsername3 = new TextBox();
            btnSearchUser3 = new Button();
            label5 = new Label();
            gpbResetPwd = new GroupBox();
            btnResetPwd3 = new Button();
            button3 = new Button();
            gpbNewUser.SuspendLayout();
            groupBox1.SuspendLayout();
            gpbEditUser.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox2.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox3.SuspendLayout();
            gpbResetPwd.SuspendLayout();
            SuspendLayout();
            gpbNewUser.Controls.Add(btnHelp);
            gpbNewUser.Controls.Add(btnClose);
            gpbNewUser.Controls.Add(btnAdd);
            gpbNewUser.Controls.Add(btnRemove);
            gpbNewUser.Location = new Point(67, 261);
            gpbNewUser.Name = "gpbNewUser";
            gpbNewUser.Size = new Size(381, 52);
            gpbNewUser.TabIndex = 225;
            gpbNewUser.TabStop = false;
            btnHelp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnHelp.Location = new Point(277, 10);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(58, 36);
            btnHelp.TabIndex = 224;
            btnHelp.Text = "&Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            btnClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(336, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(28, 36);
            btnClose.TabIndex = 223;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            btnAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdd.Location = new Point(18, 10);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(71, 36);
            btnAdd.TabIndex = 222;
            btnAdd.Text = "&OK";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            btnRemove.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRemove.Location = new Point(145, 10);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(76, 36);
            btnRemove.TabIndex = 221;
            btnRemove.Text = "&Remove";
            groupBox1.BackColor = Color.Transparent;
            groupBox1.Controls.Add(cmbLocation);
            groupBox1.Controls.Add(cmbDepartment);
            groupBox1.Controls.Add(label54);
            groupBox1.Controls.Add(txtRetypePassword);
            groupBox1.Controls.Add(lblRetypePwd);
            groupBox1.Controls.Add(txtPassword);
            groupBox1.Controls.Add(txtUsername);
            groupBox1.Controls.Add(lblPwd);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(cmbEmployee);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new Point(67, 67);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(381, 184);
            groupBox1.TabIndex = 219;
            groupBox1.TabStop = false;
            cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLocation.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbLocation.FormattingEnabled = true;
            cmbLocation.Location = new Point(238, 82);
            cmbLocation.Name = "cmbLocation";
            cmbLocation.Size = new Size(131, 21);
            cmbLocation.TabIndex = 219;
            cmbLocation.MouseHover += cmbLocation_MouseHover;
            cmbLocation.MouseLeave += cmbLocation_MouseLeave;
            cmbDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDepartment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbDepartment.FormattingEnabled = true;
            cmbDepartment.Location = new Point(136, 16);
            cmbDepartment.Name = "cmbDepartment";
            cmbDepartment.Size = new Size(232, 21);
            cmbDepartment.TabIndex = 172;
            cmbDepartment.SelectedIndexChanged += cmbDepartment_SelectedIndexChanged;
            label54.AutoSize = true;
            label54.BackColor = Color.Transparent;
            label54.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label54.Location = new Point(56, 17);
            label54.Name = "label54";
            label54.Size = new Size(72, 15);
            label54.TabIndex = 173;
            label54.Text = "Department";
            txtRetypePassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRetypePassword.Location = new Point(138, 153);
            txtRetypePassword.Name = "txtRetypePassword";
            txtRetypePassword.PasswordChar = '*';
            txtRetypePassword.Size = new Size(94, 22);
            txtRetypePassword.TabIndex = 218;
            txtRetypePassword.TextAlign = HorizontalAlignment.Center;
            lblRetypePwd.AutoSize = true;
            lblRetypePwd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRetypePwd.Location = new Point(11, 155);
            lblRetypePwd.Name = "lblRetypePwd";
            lblRetypePwd.Size = new Size(123, 16);
            lblRetypePwd.TabIndex = 217;
            lblRetypePwd.Text = "* Retype Password";
            txtPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPassword.Location = new Point(137, 116);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(94, 22);
            txtPassword.TabIndex = 216;
            txtPassword.TextAlign = HorizontalAlignment.Center;
            txtUsername.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUsername.Location = new Point(137, 82);
            txtUsername.MaxLength = 12;
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(94, 22);
            txtUsername.TabIndex = 215;
            txtUsername.TextAlign = HorizontalAlignment.Center;
            lblPwd.AutoSize = true;
            lblPwd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPwd.Location = new Point(58, 118);
            lblPwd.Name = "lblPwd";
            lblPwd.Size = new Size(76, 16);
            lblPwd.TabIndex = 214;
            lblPwd.Text = "* Password";
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(51, 84);
            label1.Name = "label1";
            label1.Size = new Size(85, 16);
            label1.TabIndex = 213;
            label1.Text = "* User Name";
            cmbEmployee.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmployee.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbEmployee.FormattingEnabled = true;
            cmbEmployee.Location = new Point(137, 49);
            cmbEmployee.Name = "cmbEmployee";
            cmbEmployee.Size = new Size(232, 21);
            cmbEmployee.TabIndex = 211;
            cmbEmployee.SelectedIndexChanged += cmbEmployee_SelectedIndexChanged;
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(56, 51);
            label4.Name = "label4";
            label4.Size = new Size(78, 16);
            label4.TabIndex = 212;
            label4.Text = "* Employee";
            gpbEditUser.Controls.Add(btnOk);
            gpbEditUser.Controls.Add(btnClose3);
            gpbEditUser.Controls.Add(btnCancel);
            gpbEditUser.Location = new Point(16, 212);
            gpbEditUser.Name = "gpbEditUser";
            gpbEditUser.Size = new Size(354, 55);
            gpbEditUser.TabIndex = 225;
            gpbEditUser.TabStop = false;
            btnOk.Location = new Point(14, 15);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(71, 34);
            btnOk.TabIndex = 221;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            btnClose3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose3.ForeColor = Color.FromArgb(192, 0, 0);
            btnClose3.Location = new Point(308, 15);
            btnClose3.Name = "btnClose3";
            btnClose3.Size = new Size(32, 34);
            btnClose3.TabIndex = 224;
            btnClose3.Text = "X";
            btnClose3.UseVisualStyleBackColor = true;
            btnClose3.Click += btnClose_Click;
            btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(234, 15);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(71, 34);
            btnCancel.TabIndex = 220;
            btnCancel.Text = "Clear";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnClear_Click;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Red;
            label2.Location = new Point(179, 46);
            label2.Name = "label2";
            label2.Size = new Size(45, 16);
            label2.TabIndex = 220;
            label2.Text = "label2";
            label2.Visible = false;
            tabControl1.Appearance = TabAppearance.Buttons;
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabControl1.ItemSize = new Size(79, 40);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(907, 602);
            tabControl1.TabIndex = 222;
            tabPage1.Controls.Add(gpbNewUser);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new Point(4, 44);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(899, 554);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "New User";
            tabPage1.UseVisualStyleBackColor = true;
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(gpbEditUser);
            tabPage2.Location = new Point(4, 44);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(899, 554);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Change Login Details";
            tabPage2.UseVisualStyleBackColor = true;
            groupBox2.BackColor = Color.Transparent;
            groupBox2.Controls.Add(txtNewUsername);
            groupBox2.Controls.Add(lblNewUsername);
            groupBox2.Controls.Add(txtOldUsername);
            groupBox2.Controls.Add(lblOldUsername);
            groupBox2.Controls.Add(txtOldPassword);
            groupBox2.Controls.Add(txtRetypeNewPassword);
            groupBox2.Controls.Add(txtNewPassword);
            groupBox2.Controls.Add(lblRetypeNewPassword);
            groupBox2.Controls.Add(lblNewPassword);
            groupBox2.Controls.Add(lblOldPassword);
            groupBox2.Location = new Point(16, 15);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(354, 184);
            groupBox2.TabIndex = 226;
            groupBox2.TabStop = false;
            txtNewUsername.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNewUsername.Location = new Point(141, 82);
            txtNewUsername.Name = "txtNewUsername";
            txtNewUsername.Size = new Size(118, 22);
            txtNewUsername.TabIndex = 221;
            txtNewUsername.TextAlign = HorizontalAlignment.Center;
            lblNewUsername.AutoSize = true;
            lblNewUsername.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNewUsername.Location = new Point(30, 84);
            lblNewUsername.Name = "lblNewUsername";
            lblNewUsername.Size = new Size(109, 16);
            lblNewUsername.TabIndex = 220;
            lblNewUsername.Text = "* New Username";
            txtOldUsername.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOldUsername.Location = new Point(142, 14);
            txtOldUsername.Name = "txtOldUsername";
            txtOldUsername.Size = new Size(118, 22);
            txtOldUsername.TabIndex = 219;
            txtOldUsername.TextAlign = HorizontalAlignment.Center;
            lblOldUsername.AutoSize = true;
            lblOldUsername.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOldUsername.Location = new Point(36, 16);
            lblOldUsername.Name = "lblOldUsername";
            lblOldUsername.Size = new Size(103, 16);
            lblOldUsername.TabIndex = 218;
            lblOldUsername.Text = "* Old Username";
            txtOldPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOldPassword.Location = new Point(141, 49);
            txtOldPassword.Name = "txtOldPassword";
            txtOldPassword.PasswordChar = '*';
            txtOldPassword.Size = new Size(118, 22);
            txtOldPassword.TabIndex = 217;
            txtOldPassword.TextAlign = HorizontalAlignment.Center;
            txtRetypeNewPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRetypeNewPassword.Location = new Point(141, 153);
            txtRetypeNewPassword.Name = "txtRetypeNewPassword";
            txtRetypeNewPassword.PasswordChar = '*';
            txtRetypeNewPassword.Size = new Size(118, 22);
            txtRetypeNewPassword.TabIndex = 216;
            txtRetypeNewPassword.TextAlign = HorizontalAlignment.Center;
            txtNewPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNewPassword.Location = new Point(141, 119);
            txtNewPassword.Name = "txtNewPassword";
            txtNewPassword.PasswordChar = '*';
            txtNewPassword.Size = new Size(118, 22);
            txtNewPassword.TabIndex = 215;
            txtNewPassword.TextAlign = HorizontalAlignment.Center;
            lblRetypeNewPassword.AutoSize = true;
            lblRetypeNewPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRetypeNewPassword.Location = new Point(15, 155);
            lblRetypeNewPassword.Name = "lblRetypeNewPassword";
            lblRetypeNewPassword.Size = new Size(124, 16);
            lblRetypeNewPassword.TabIndex = 214;
            lblRetypeNewPassword.Text = "* Confirm Password";
            lblNewPassword.AutoSize = true;
            lblNewPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNewPassword.Location = new Point(33, 121);
            lblNewPassword.Name = "lblNewPassword";
            lblNewPassword.Size = new Size(106, 16);
            lblNewPassword.TabIndex = 213;
            lblNewPassword.Text = "* New Password";
            lblOldPassword.AutoSize = true;
            lblOldPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOldPassword.Location = new Point(39, 51);
            lblOldPassword.Name = "lblOldPassword";
            lblOldPassword.Size = new Size(100, 16);
            lblOldPassword.TabIndex = 212;
            lblOldPassword.Text = "* Old Password";
            tabPage3.Controls.Add(lblHelp3);
            tabPage3.Controls.Add(label6);
            tabPage3.Controls.Add(groupBox3);
            tabPage3.Controls.Add(gpbResetPwd);
            tabPage3.Location = new Point(4, 44);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(899, 554);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "[Reset Password]";
            tabPage3.UseVisualStyleBackColor = true;
            lblHelp3.Font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHelp3.ForeColor = Color.FromArgb(192, 64, 0);
            lblHelp3.Location = new Point(41, 192);
            lblHelp3.Name = "lblHelp3";
            lblHelp3.Size = new Size(341, 87);
            lblHelp3.TabIndex = 229;
            lblHelp3.Text = "Type Username  and Click Search";
            lblHelp3.TextAlign = ContentAlignment.MiddleCenter;
            label6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.FromArgb(192, 64, 0);
            label6.Location = new Point(41, 212);
            label6.Name = "label6";
            label6.Size = new Size(286, 24);
            label6.TabIndex = 229;
            label6.Text = "Type Username  and Click Search";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            groupBox3.BackColor = Color.Transparent;
            groupBox3.Controls.Add(lblUserDetails3);
            groupBox3.Controls.Add(txtUsername3);
            groupBox3.Controls.Add(btnSearchUser3);
            groupBox3.Controls.Add(label5);
            groupBox3.Location = new Point(28, 14);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(354, 102);
            groupBox3.TabIndex = 228;
            groupBox3.TabStop = false;
            lblUserDetails3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUserDetails3.ForeColor = Color.FromArgb(192, 64, 0);
            lblUserDetails3.Location = new Point(61, 69);
            lblUserDetails3.Name = "lblUserDetails3";
            lblUserDetails3.Size = new Size(286, 24);
            lblUserDetails3.TabIndex = 229;
            lblUserDetails3.Text = "Type Username  and Click Search";
            lblUserDetails3.TextAlign = ContentAlignment.MiddleCenter;
            txtUsername3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUsername3.Location = new Point(142, 25);
            txtUsername3.Name = "txtUsername3";
            txtUsername3.Size = new Size(118, 22);
            txtUsername3.TabIndex = 219;
            txtUsername3.TextAlign = HorizontalAlignment.Center;
            btnSearchUser3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSearchUser3.Location = new Point(265, 24);
            btnSearchUser3.Name = "btnSearchUser3";
            btnSearchUser3.Size = new Size(82, 27);
            btnSearchUser3.TabIndex = 221;
            btnSearchUser3.Text = "Search";
            btnSearchUser3.UseVisualStyleBackColor = true;
            btnSearchUser3.Click += btnSearchUser3_Click;
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(58, 28);
            label5.Name = "label5";
            label5.Size = new Size(79, 16);
            label5.TabIndex = 218;
            label5.Text = "Username";
            gpbResetPwd.Controls.Add(btnResetPwd3);
            gpbResetPwd.Controls.Add(button3);
            gpbResetPwd.Location = new Point(28, 124);
            gpbResetPwd.Name = "gpbResetPwd";
            gpbResetPwd.Size = new Size(354, 55);
            gpbResetPwd.TabIndex = 227;
            gpbResetPwd.TabStop = false;
            btnResetPwd3.Enabled = false;
            btnResetPwd3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnResetPwd3.ForeColor = Color.FromArgb(192, 64, 0);
            btnResetPwd3.Location = new Point(16, 15);
            btnResetPwd3.Name = "btnResetPwd3";
            btnResetPwd3.Size = new Size(145, 34);
            btnResetPwd3.TabIndex = 225;
            btnResetPwd3.Text = "Reset Password";
            btnResetPwd3.UseVisualStyleBackColor = true;
            btnResetPwd3.Click += btnResetPwd3_Click;
            button3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.FromArgb(192, 0, 0);
            button3.Location = new Point(315, 15);
            button3.Name = "button3";
            button3.Size = new Size(32, 34);
            button3.TabIndex = 224;
            button3.Text = "X";
            button3.UseVisualStyleBackColor = true;
            button3.Click += btnClose_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(196, 222, 232);
            ClientSize = new Size(907, 602);
            Controls.Add(tabControl1);
            Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "UserManagement";
            Text = "User";
            Load += Users_Load;
            gpbNewUser.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            gpbEditUser.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabPage3.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            gpbResetPwd.ResumeLayout(false);
            ResumeLayout(false);
        }

        public UserManagement()
        {
            InitializeComponent();
            // Painting through an off-screen buffer reduces visible flicker when the background
            // image and the many controls repaint.
            DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended-style bit with OR, so every style the base class already set
                // is kept.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        private void Users_Load(object sender, EventArgs e)
        {
            // cmdR and cmdW run stored procedures and cmdT runs plain text. All three use
            // DbModule.con, which this form never opens or closes itself.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // Permission results default to 0, so a check that returns no row leaves its group
            // disabled.
            int rowAffAdd = 0;
            int rowAffEdit = 0;
            SqlDataReader objRdr = null;
            try
            {
                try
                {
                    // Finds the main window by its form name and takes the fourth status strip
                    // item. Any failure here is swallowed and leaves mainPgbar null, so the next
                    // line throws into the outer catch and all three button groups end up
                    // disabled.
                    Form mainForm = Application.OpenForms["MainForm"];
                    StatusStrip statusStrip = (StatusStrip)mainForm.Controls["statusStrip"];
                    mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
                }
                catch (Exception) { }
                mainPgbar.Maximum = 200;
                mainPgbar.Visible = true;
                mainPgbar.Value = 25;

                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "medicalStore";
                // ExecuteScalar returns the first column of the first row, and only the exact text
                // "1" turns medicalStore on. A null result throws and lands in the catch below.
                medicalStore = (cmdR.ExecuteScalar().ToString() == "1");
                mainPgbar.Value = 50;

                cmdR.CommandText = "check_users_form_authorization";
                cmdR.Parameters.Clear();
                // Each permission check reads an integer from the first column of the first row,
                // and any value above 0 enables the matching group. Here permission 37 decides the
                // new-user buttons.
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdR.Parameters.Add("@pPermissionId", SqlDbType.SmallInt).Value = 37;
                objRdr = cmdR.ExecuteReader();
                if (objRdr.Read())
                {
                    rowAffAdd = int.Parse(objRdr[0].ToString());
                }
                // Each reader is closed before the next ExecuteReader because SqlClient allows
                // only one open reader per connection unless multiple active result sets are
                // enabled.
                objRdr.Close();
                gpbNewUser.Enabled = (rowAffAdd > 0);
                mainPgbar.Value = 75;

                // The same check for permission 11 controls the OK/Clear/X group on the
                // change-login tab.
                cmdR.CommandText = "check_users_form_authorization";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdR.Parameters.Add("@pPermissionId", SqlDbType.SmallInt).Value = 11;
                objRdr = cmdR.ExecuteReader();
                if (objRdr.Read())
                {
                    rowAffEdit = int.Parse(objRdr[0].ToString());
                }
                objRdr.Close();
                gpbEditUser.Enabled = (rowAffEdit > 0);
                mainPgbar.Value = 100;

                cmdR.CommandText = "check_users_form_authorization";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // Permission 153 decides the reset-password group.
                cmdR.Parameters.Add("@pPermissionId", SqlDbType.SmallInt).Value = 153;
                objRdr = cmdR.ExecuteReader();
                if (objRdr.Read())
                {
                    rowAffEdit = int.Parse(objRdr[0].ToString());
                }
                objRdr.Close();
                gpbResetPwd.Enabled = (rowAffEdit > 0);
                mainPgbar.Value = 100;

                cmdR.CommandText = "select_locationMaster_all";
                cmdR.Parameters.Clear();
                objRdr = cmdR.ExecuteReader();
                while (objRdr.Read())
                {
                    cmbLocation.Items.Add(objRdr["location"].ToString());
                }
                objRdr.Close();
                // "-Admin-" is appended after the real locations and selected by default.
                // btnAdd_Click treats it as no location and asks before creating an admin user.
                cmbLocation.Items.Add("-Admin-");
                cmbLocation.Text = "-Admin-";
                mainPgbar.Value = 150;
            }
            catch (Exception)
            {
                // Any exception during setup disables all three groups, whatever checks had
                // already passed; the Tag branch below may re-enable some of them.
                gpbNewUser.Enabled = false;
                gpbEditUser.Enabled = false;
                gpbResetPwd.Enabled = false;
            }
            finally { if (objRdr != null) objRdr.Close(); }

            // Tag selects the mode. "fresh" and "empno" open the new-user workflow, "resetpwd"
            // strips the change-login tab down to a username box, and anything else enables only
            // the change-login group. Equals is called on Tag itself, so Tag must be set before
            // the form loads.
            if (this.Tag.Equals("fresh") || this.Tag.Equals("empno"))
            {
                // Re-applies the add permission after the catch above, so new-user access depends
                // only on that check.
                gpbNewUser.Enabled = (rowAffAdd > 0);
                gpbEditUser.Enabled = false;
                try
                {
                    cmdR.CommandText = "select_departments_all";
                    cmdR.Parameters.Clear();
                    objRdr = cmdR.ExecuteReader();
                    while (objRdr.Read())
                    {
                        cmbDepartment.Items.Add(objRdr["department"].ToString());
                    }
                    objRdr.Close();
                    // "-Select One-" is added last and selected. Because formLoaded is still
                    // false, the SelectedIndexChanged this raises only clears cmbEmployee, which
                    // is filled just below.
                    cmbDepartment.Items.Add("-Select One-");
                    cmbDepartment.Text = "-Select One-";
                    mainPgbar.Value = 50;

                    cmdR.CommandText = "select_employees_4login_account";
                    cmdR.Parameters.Clear();
                    objRdr = cmdR.ExecuteReader();
                    while (objRdr.Read())
                    {
                        cmbEmployee.Items.Add(objRdr["employee"].ToString());
                    }
                    objRdr.Close();
                    mainPgbar.Value = 175;
                }
                catch (Exception) { }
                if (this.Tag.Equals("empno"))
                {
                    // "empno" mode hides both password rows and shortens groupBox1 to 115 pixels,
                    // which ends just above the password row at y=116.
                    // cmbEmployee_SelectedIndexChanged later puts generated credentials into these
                    // hidden boxes.
                    lblPwd.Visible = false;
                    lblRetypePwd.Visible = false;
                    txtPassword.Visible = false;
                    txtRetypePassword.Visible = false;
                    groupBox1.Height = 115;
                }
            }
            else if (this.Tag.Equals("resetpwd"))
            {
                // "resetpwd" mode keeps only the username box on tab 2 and hides OK. It also shows
                // the reset button and widens lblUserDetails3 to groupBox2's width minus 10 (354 -
                // 10 = 344).
                lblOldUsername.Text = "User Name";
                lblOldPassword.Visible = false;
                txtOldPassword.Visible = false;

                lblNewUsername.Visible = false;
                txtNewUsername.Visible = false;
                lblNewPassword.Visible = false;
                txtNewPassword.Visible = false;
                lblRetypeNewPassword.Visible = false;
                txtRetypeNewPassword.Visible = false;
                lblUserDetails3.Visible = true;
                lblUserDetails3.Width = groupBox2.Width - 10;
                lblUserDetails3.Height = 50;
                btnOk.Visible = false;
                gpbNewUser.Enabled = false;
                gpbEditUser.Enabled = true;
                btnResetPwd3.Visible = true;
            }
            else
            {
                gpbNewUser.Enabled = false;
                gpbEditUser.Enabled = true;
            }
            try
            {
                // Picks one of two images in the Images folder under the startup path, chosen by
                // DbModule.rensalin. Because lblHelp3 is set in the same try, a missing image also
                // leaves the designer help text in place.
                BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                lblHelp3.Text = "When Password is Reset, Password becomes User Name.  Ex., User Name:admin, Password becomes admin, after Reset";
            }
            catch (Exception) { }
            // From here on, department changes query the database.
            formLoaded = true;
            mainPgbar.Visible = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // userId stays 0 in add mode and is sent that way to add_edit_User together with the
            // employee id; in edit mode it holds the existing account's id.
            int empId = 0;
            int userId = 0;
            string pazward = "";
            string msg = "";

            // An employee must be chosen and a non-blank username typed, otherwise no database
            // call is made.
            if (cmbEmployee.Text != "" && txtUsername.Text.Trim() != "")
            {
                // Only the "OK.." caption set by cmbEmployee_SelectedIndexChanged counts as add
                // mode, and it requires the two password boxes to match after trimming. "Edit" and
                // the designer caption "&OK" skip this check and take the userId lookup below.
                if (btnAdd.Text.Equals("OK.."))
                {
                    if (!txtPassword.Text.Trim().Equals(txtRetypePassword.Text.Trim()))
                    {
                        MessageBox.Show("Password Mismatch...");
                        return;
                    }
                }
                // With no location chosen the user is asked first; answering No returns without
                // any database call.
                if (cmbLocation.Text.Equals("-Admin-"))
                {
                    if (medicalStore)
                    {
                        msg = "[Hospital/HO/Store/Pharmacy/Office..]";
                    }
                    else
                    {
                        msg = "[HO/Branch/Warehouse/Store/Office/Dept..]";
                    }
                    msg += " must be given. Otherwise [Admin User] is created..";
                    if (MessageBox.Show(msg + "  Continue?", "[Admin User Creation]!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                try
                {
                    cmdR.CommandText = "select_employeeId_on_employee";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = cmbEmployee.Text;
                    // int.Parse of the scalar text. If the procedure finds no match the call
                    // throws and the message is shown, but execution still reaches the save below
                    // with empId 0.
                    empId = int.Parse(cmdR.ExecuteScalar().ToString());
                    mainPgbar.Value = 75;

                    if (!btnAdd.Text.Equals("OK.."))
                    {
                        cmdR.CommandText = "get_userId_on_employeeId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empId;
                        userId = int.Parse(cmdR.ExecuteScalar().ToString());
                        mainPgbar.Value = 100;
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

                try
                {
                    // The trimmed password is encrypted with DbModule.key and sent as Base64 text.
                    // The same Encryption plus Base64 steps are used for every password this form
                    // sends.
                    byte[] encrypted = DbModule.Encryption(txtPassword.Text.Trim(), DbModule.key);
                    pazward = Convert.ToBase64String(encrypted);

                    cmdW.CommandText = "add_edit_User";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = userId;
                    cmdW.Parameters.Add("@pUser", SqlDbType.VarChar).Value = txtUsername.Text.Trim();
                    cmdW.Parameters.Add("@pPazword", SqlDbType.VarChar).Value = pazward;
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = empId;
                    // "-Admin-" is sent as "-Select One-", so an admin user's stored location is
                    // that placeholder text.
                    cmdW.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = (cmbLocation.Text.Equals("-Admin-") ? "-Select One-" : cmbLocation.Text);
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 175;
                    MessageBox.Show("OK..");
                    // After saving, the inputs are reset and btnAdd is disabled until another
                    // employee is picked, which re-enables it.
                    cmbEmployee.Text = "-Select One-";
                    txtUsername.Text = "";
                    txtPassword.Text = "";
                    txtRetypePassword.Text = "";
                    btnAdd.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Database errors are told apart by text in the exception. The constraint name
                    // no_duplicate_userId_for_employee means the employee already has an account,
                    // and any text containing "UQ" is reported as a duplicate username. The first
                    // match wins.
                    if (ex.ToString().Contains("no_duplicate_userId_for_employee"))
                    {
                        MessageBox.Show("Duplicate User A/c for " + cmbEmployee.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show("Duplicate User Name " + txtUsername.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else { MessageBox.Show(ex.Message.ToString()); }
                }
                mainPgbar.Visible = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // userId starts as "0", so a validation query that returns no row is treated the same
            // as a rejected login.
            string pazward = "";
            string npazward = "";
            string userId = "0";

            // All five boxes must be non-blank after trimming, otherwise the click does nothing.
            if (txtOldUsername.Text.Trim() != "" && txtOldPassword.Text.Trim() != "" && txtNewUsername.Text.Trim() != "" && txtNewPassword.Text.Trim() != "" && txtRetypeNewPassword.Text.Trim() != "")
            {
                // Rejects the change only when the old, new and retyped passwords are all the
                // same. Example: old "abc", new "abc", retype "abd" passes this test and is then
                // stopped by the mismatch test below.
                if (txtOldPassword.Text.Trim() == txtNewPassword.Text.Trim() && txtOldPassword.Text.Trim() == txtRetypeNewPassword.Text.Trim())
                {
                    MessageBox.Show("Use Different New Password", "[No Password Repeating!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (txtNewPassword.Text.Trim() != txtRetypeNewPassword.Text.Trim())
                {
                    MessageBox.Show("Password Mismatch..", "[Invalid Credentials!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                try
                {
                    // The old password is encrypted untrimmed, so spaces that the emptiness checks
                    // ignored are still part of what is compared.
                    byte[] encrypted = DbModule.Encryption(txtOldPassword.Text, DbModule.key);
                    pazward = Convert.ToBase64String(encrypted);
                    cmdR.CommandText = "validate_username_password";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUser", SqlDbType.VarChar).Value = txtOldUsername.Text.Trim();
                    cmdR.Parameters.Add("@pPazword", SqlDbType.VarChar).Value = pazward;
                    SqlDataReader objRdr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    if (objRdr.Read())
                    {
                        userId = objRdr[0].ToString();
                    }
                    objRdr.Close();
                    // validate_username_password is read for the user id in its first column; the
                    // string "0" and a missing row both stop here.
                    if (userId.Equals("0"))
                    {
                        MessageBox.Show("Invalid Username/Password", "[Invalid Credentials!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    mainPgbar.Visible = false;
                    return;
                }

                try
                {
                    byte[] encrypted = DbModule.Encryption(txtNewPassword.Text, DbModule.key);
                    npazward = Convert.ToBase64String(encrypted);

                    cmdW.CommandText = "update_userDetails";
                    cmdW.Parameters.Clear();
                    // userId is passed in its string form to a SmallInt parameter. The new
                    // username and the encrypted new password replace both credentials in one
                    // call.
                    cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = userId;
                    cmdW.Parameters.Add("@pNewUsername", SqlDbType.VarChar).Value = txtNewUsername.Text.Trim();
                    cmdW.Parameters.Add("@pNewPassword", SqlDbType.VarChar).Value = npazward;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 175;

                    MessageBox.Show("OK...");
                    txtOldUsername.Text = "";
                    txtOldPassword.Text = "";
                    txtNewUsername.Text = "";
                    txtNewPassword.Text = "";
                    txtRetypeNewPassword.Text = "";
                }
                catch (Exception ex)
                {
                    // "UQ" in the error text is taken as a clash with an existing username.
                    if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show("Duplicate User Id " + txtNewUsername.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else { MessageBox.Show(ex.Message.ToString()); }
                }
                mainPgbar.Visible = false;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the change-login boxes and the reset tab's details label; txtUsername3
                // and btnResetPwd3 are left as they are.
                txtOldUsername.Text = "";
                txtOldPassword.Text = "";
                txtNewUsername.Text = "";
                txtNewPassword.Text = "";
                txtRetypeNewPassword.Text = "";
                lblUserDetails3.Text = "";
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // When Tag has the form "name;number", the number is matched against
                // CModule.displayorder, and the first equal slot is set to 0 before closing.
                // Example: Tag "users;4" with displayorder {2,4,4} becomes {2,0,4}. A Tag without
                // ';' skips the loop and a non-numeric part is caught, so Close always runs.
                string[] tag = this.Tag.ToString().Split(';');
                for (int i = 0; i < CModule.displayorder.Length && tag.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(tag[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception) { }
            Close();
        }

        private void cmbDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader objRdr = null;
            // The employee list is cleared on every change, even before loading finishes.
            cmbEmployee.Items.Clear();
            try
            {
                if (formLoaded)
                {
                    // The placeholder lists all employees eligible for a login account; a real
                    // department filters them by its name.
                    if (cmbDepartment.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_employees_4login_account";
                        cmdR.Parameters.Clear();
                    }
                    else
                    {
                        cmdR.CommandText = "select_employees_on_department_4login_account";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDepartment", SqlDbType.VarChar).Value = cmbDepartment.Text;
                    }
                    objRdr = cmdR.ExecuteReader();
                    mainPgbar.Value = 175;
                    while (objRdr.Read())
                    {
                        cmbEmployee.Items.Add(objRdr["employee"].ToString());
                    }
                    objRdr.Close();
                    // Selecting the appended "-Select One-" raises
                    // cmbEmployee_SelectedIndexChanged, which resets the add fields without a
                    // query.
                    cmbEmployee.Items.Add("-Select One-");
                    cmbEmployee.Text = "-Select One-";
                    txtUsername.Text = "";
                    txtPassword.Text = "";
                    txtRetypePassword.Text = "";
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        private void cmbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string[] msg = null;
            // Every selection first resets to add mode: blank fields, the "-Admin-" location, the
            // caption "OK.." and editable boxes. The lookup below may then switch to edit mode.
            btnAdd.Enabled = true;
            string designation = "";
            txtUsername.Text = "";
            txtPassword.Text = "";
            txtRetypePassword.Text = "";
            cmbLocation.Text = "-Admin-";
            btnAdd.Text = "OK..";
            btnAdd.Enabled = true;
            txtUsername.Enabled = true;
            txtPassword.Enabled = true;
            txtRetypePassword.Enabled = true;
            try
            {
                if (!cmbEmployee.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "get_usar_on_employee";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = cmbEmployee.Text;
                    // get_usar_on_employee returns one ';'-separated string. Field 0 is the
                    // existing username or "NA", field 1 feeds the generated name in "empno" mode,
                    // and field 2 is a location or "-Admin-". Example: "NA;1042;STORE" keeps add
                    // mode and selects STORE. Fewer than three fields throw at msg[2], and the
                    // catch keeps whatever was set so far.
                    msg = cmdR.ExecuteScalar().ToString().Split(';');
                    mainPgbar.Value = 125;
                    if (!msg[0].Equals("NA"))
                    {
                        txtUsername.Text = msg[0];
                        // An existing account switches btnAdd to "Edit" and locks the credential
                        // boxes, so only the location can be changed.
                        btnAdd.Text = "Edit";
                        txtUsername.Enabled = false;
                        txtPassword.Enabled = false;
                        txtRetypePassword.Enabled = false;
                    }
                    if (!msg[2].Equals("-Admin-"))
                    {
                        cmbLocation.Text = msg[2];
                    }
                    else
                    {
                        cmbLocation.Text = "-Admin-";
                    }

                    // Only in "empno" mode and only when there is no existing username,
                    // credentials are generated from field 1. With "1042" the username is "Z1042"
                    // and both password boxes get "z1042$#", so btnAdd_Click's match check passes.
                    if (this.Tag.Equals("empno") && txtUsername.Text.Equals(""))
                    {
                        txtUsername.Text = "Z" + msg[1];
                        txtPassword.Text = "z" + msg[1] + "$#";
                        txtRetypePassword.Text = "z" + msg[1] + "$#";
                    }

                    cmdR.CommandText = "get_designation_on_employeeName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeName", SqlDbType.VarChar).Value = cmbEmployee.Text.Trim();
                    designation = cmdR.ExecuteScalar().ToString();
                    mainPgbar.Value = 175;

                    // DOCTOR and NURSE designations replace the location with "HOSPITAL", after
                    // the stored location was applied.
                    if (designation.Equals("DOCTOR") || designation.Equals("NURSE"))
                    {
                        cmbLocation.Text = "HOSPITAL";
                    }
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        private void cmbLocation_MouseHover(object sender, EventArgs e)
        {
            // Shows a location hint whose wording depends on medicalStore; MouseLeave hides it
            // again.
            label2.Visible = true;
            if (medicalStore)
            {
                label2.Text = "Hospital/HO/Store/Pharmacy/Office where User is allowed to Login..";
            }
            else
            {
                label2.Text = "HO/Branch/Warehouse/Store/Office/Dept where User is allowed to Login..";
            }
        }

        private void cmbLocation_MouseLeave(object sender, EventArgs e)
        {
            label2.Visible = false;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help text covers only the new-user tab.
            string help = "(1)  Add New User:  Select Employee Name, type in User Name & Password, finally Click OK" + "\n\n(2)  Change HO/Office of a User, Select Employee, Now User Name appears, then Select New Location/Office, finally Click Edit";
            MessageBox.Show(help, "[Help?]");
        }

        private void txtOldUsername_Leave(object sender, EventArgs e)
        {
            SqlDataReader objRdr = null;
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                // Acts only for txtOldUsername; a blank box clears the details and disables reset.
                if (sender == txtOldUsername)
                {
                    if (txtOldUsername.Text.Equals(""))
                    {
                        lblUserDetails3.Text = "";
                        btnResetPwd3.Enabled = false;
                    }
                    // In "resetpwd" mode a changed username is looked up. The details label is
                    // cleared and reset is disabled first, so they come back only when a row is
                    // returned. oldUsername then stores the trimmed name.
                    if (this.Tag.Equals("resetpwd") && !oldUsername.Equals(txtOldUsername.Text) && !(txtOldUsername.Equals("")))
                    {
                        lblUserDetails3.Text = "";
                        btnResetPwd3.Enabled = false;
                        cmdR.CommandText = "select_employeeDetails_on_UserNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUsername", SqlDbType.VarChar).Value = txtOldUsername.Text.Trim();

                        objRdr = cmdR.ExecuteReader();
                        mainPgbar.Value = 125;
                        if (objRdr.Read())
                        {
                            // The label joins six columns of the first returned row.
                            lblUserDetails3.Text = "Employee#:" + objRdr["employeeNo"].ToString() + ", " + objRdr["employee"].ToString() + ", DoJ:" + objRdr["joiningDate"].ToString() + ", Designation:" + objRdr["designation"].ToString() + ", Status:" + objRdr["statuse"].ToString() + ", Date:" + objRdr["statusDate"].ToString();
                            btnResetPwd3.Enabled = true;
                        }
                        objRdr.Close();
                        oldUsername = txtOldUsername.Text.Trim();
                    }
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        private void btnResetPwd3_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string pazward = "";

            // Nothing happens unless txtUsername3 has text and the user confirms. The new password
            // is the username itself, encrypted and Base64-encoded like any other password, which
            // matches the note in lblHelp3.
            if (!txtUsername3.Text.Equals("") && MessageBox.Show("Do you want to Reset Password?", "User Name: " + txtUsername3.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    byte[] encrypted = DbModule.Encryption(txtUsername3.Text, DbModule.key);
                    pazward = Convert.ToBase64String(encrypted);
                    cmdW.CommandText = "update_userPassword";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pUsername", SqlDbType.VarChar).Value = txtUsername3.Text.Trim();
                    cmdW.Parameters.Add("@pPassword", SqlDbType.VarChar).Value = pazward;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 175;
                    MessageBox.Show("OK, [" + txtUsername3.Text + "'s Password is Reset to " + txtUsername3.Text + "]");
                    txtUsername3.Text = "";
                    lblUserDetails3.Text = "";
                    // Clearing the box and the label and disabling the button forces a new search
                    // before the next reset.
                    btnResetPwd3.Enabled = false;
                }
                catch (Exception ex)
                {
                    if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show("Duplicate User Name " + txtUsername3.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else { MessageBox.Show(ex.Message.ToString()); }
                }
            }
            mainPgbar.Visible = false;
        }

        private void btnSearchUser3_Click(object sender, EventArgs e)
        {
            try
            {
                // Inline batch run through cmdT. It looks up the username joined to its employee
                // record, counting only accounts with userId above 1, and returns either
                // "EmpNo:..., Name:..." or the text "Not a Valid User Name..". The username is
                // sent as a parameter, not pasted into the SQL.
                cmdT.CommandText = "declare @pRetValue varchar(100) set @pRetValue=(select 'EmpNo:' + e.employeeNo +', Name:' + e.employee from users u join employees e on u.accId=e.employeeId where u.usar=@pUsername and userId>1) if @pRetValue is null select 'Not a Valid User Name..' else select @pRetValue";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pUsername", SqlDbType.VarChar).Value = txtUsername3.Text.Trim();
                lblUserDetails3.Text = cmdT.ExecuteScalar().ToString();
                // Reset becomes available only when the returned text is not the not-found
                // message; an exception leaves the label and the button as they were.
                btnResetPwd3.Enabled = (lblUserDetails3.Text.Contains("Not a Valid User Name") ? false : true);
            }
            catch (Exception) { }
        }
    }
}
