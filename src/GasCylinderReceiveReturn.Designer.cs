namespace Welsaren
{
    partial class GasCylinderReceiveReturn
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustNo = new System.Windows.Forms.Label();
            this.lblSalesTo = new System.Windows.Forms.Label();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.lblCustomerDetails = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.btnEntryNo = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCylNo = new System.Windows.Forms.TextBox();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.txtDays = new System.Windows.Forms.TextBox();
            this.txtRentDue = new System.Windows.Forms.TextBox();
            this.txtRentCharged = new System.Windows.Forms.TextBox();
            this.txtCap = new System.Windows.Forms.TextBox();
            this.txtCapDue = new System.Windows.Forms.TextBox();
            this.txtCapCharged = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnSetReturnY = new System.Windows.Forms.Button();
            this.btnSetCapY = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new Welsaren.DateTextPicker();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button3 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.label42 = new System.Windows.Forms.Label();
            this.lblCustomerDetails2 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.btnEntryNo2 = new System.Windows.Forms.Button();
            this.cmbCustomer2 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.dtpDate2 = new Welsaren.DateTextPicker();
            this.label47 = new System.Windows.Forms.Label();
            this.tabMiddle2 = new System.Windows.Forms.TableLayoutPanel();
            this.label48 = new System.Windows.Forms.Label();
            this.txtSl2 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCylNo2 = new System.Windows.Forms.TextBox();
            this.txtGrade2 = new System.Windows.Forms.TextBox();
            this.txtDays2 = new System.Windows.Forms.TextBox();
            this.txtRentDue2 = new System.Windows.Forms.TextBox();
            this.txtRentCharged2 = new System.Windows.Forms.TextBox();
            this.txtCap2 = new System.Windows.Forms.TextBox();
            this.txtCapDue2 = new System.Windows.Forms.TextBox();
            this.txtCapCharged2 = new System.Windows.Forms.TextBox();
            this.txtTotal2 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.TextBox();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.cmdPlus2 = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.txtReturn = new System.Windows.Forms.TextBox();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.label60 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk2 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.btnSetReturnY2 = new System.Windows.Forms.Button();
            this.btnSetCapY2 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnRemove2 = new System.Windows.Forms.Button();
            this.txtCustNo = new System.Windows.Forms.TextBox();
            this.txtLetter = new System.Windows.Forms.TextBox();
            this.lblLetter = new System.Windows.Forms.Label();
            this.cmbCustomerType = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnExcel2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Empty Cylinder Receipt [ECR I]";
            // toolTip1
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Cylinder Return to Supplier [ECR II]";
            // tabMain
            this.tabMain.Name = "tabMain";
            this.tabMain.AutoSize = true;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.AutoSize = false;
            // lblCustNo
            this.lblCustNo.Name = "lblCustNo";
            this.lblCustNo.AutoSize = true;
            this.lblCustNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustNo.Text = "Cust No";
            // lblSalesTo
            this.lblSalesTo.Name = "lblSalesTo";
            this.lblSalesTo.AutoSize = true;
            this.lblSalesTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSalesTo.Text = "Customer";
            // cmbCustomer
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.Size = new System.Drawing.Size(200, 21);
            this.cmbCustomer.Size = new System.Drawing.Size(250, 21);
            // lblCustomerDetails
            this.lblCustomerDetails.Name = "lblCustomerDetails";
            this.lblCustomerDetails.AutoSize = true;
            this.lblCustomerDetails.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomerDetails.AutoSize = true;
            this.lblCustomerDetails.Text = "";
            // lblBillNo
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBillNo.Text = "Ref#";
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(90, 20);
            // btnEntryNo
            this.btnEntryNo.Name = "btnEntryNo";
            this.btnEntryNo.AutoSize = true;
            this.btnEntryNo.Text = "Search";
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.AutoSize = true;
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            // lblDate
            this.lblDate.Name = "lblDate";
            this.lblDate.AutoSize = true;
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDate.Text = "Date";
            // tabMiddle
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.AutoSize = true;
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.AllowUserToAddRows = true;
            this.g1.RowHeadersWidth = 30;
            // label12
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.Text = "S#";
            // txtSl
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(90, 20);
            this.txtSl.Size = new System.Drawing.Size(35, 20);
            this.txtSl.ReadOnly = true;
            // label13
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.Text = "Cyl No";
            // label14
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.Text = "Grade";
            // label15
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Text = "Days";
            // label16
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.Text = "Rent Due";
            // label17
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Text = "Rent Charged";
            // label18
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.Text = "Cap [Y]";
            // label19
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.Text = "Cap Due";
            // label20
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.Text = "Cap Charged";
            // label21
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.Text = "Total";
            // txtCylNo
            this.txtCylNo.Name = "txtCylNo";
            this.txtCylNo.Size = new System.Drawing.Size(90, 20);
            // txtGrade
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(90, 20);
            // txtDays
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(90, 20);
            this.txtDays.Size = new System.Drawing.Size(50, 20);
            // txtRentDue
            this.txtRentDue.Name = "txtRentDue";
            this.txtRentDue.Size = new System.Drawing.Size(90, 20);
            // txtRentCharged
            this.txtRentCharged.Name = "txtRentCharged";
            this.txtRentCharged.Size = new System.Drawing.Size(90, 20);
            // txtCap
            this.txtCap.Name = "txtCap";
            this.txtCap.Size = new System.Drawing.Size(90, 20);
            this.txtCap.Size = new System.Drawing.Size(60, 20);
            this.txtCap.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // txtCapDue
            this.txtCapDue.Name = "txtCapDue";
            this.txtCapDue.Size = new System.Drawing.Size(90, 20);
            // txtCapCharged
            this.txtCapCharged.Name = "txtCapCharged";
            this.txtCapCharged.Size = new System.Drawing.Size(90, 20);
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(90, 20);
            // label22
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.Text = "Sale Date";
            // txtDate
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(90, 20);
            // cmdPlus
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.AutoSize = true;
            this.cmdPlus.Text = "+";
            this.cmdPlus.AutoSize = false;
            this.cmdPlus.Size = new System.Drawing.Size(30, 23);
            // label23
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.Text = "Receive [Y]";
            // txtReceive
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.Size = new System.Drawing.Size(90, 20);
            this.txtReceive.Size = new System.Drawing.Size(60, 20);
            this.txtReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.AllowUserToAddRows = true;
            this.g2.RowHeadersWidth = 30;
            this.g2.Height = 26;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.AutoSize = true;
            // btnOk
            this.btnOk.Name = "btnOk";
            this.btnOk.AutoSize = true;
            this.btnOk.Text = "OK";
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.AutoSize = true;
            this.btnEdit.Text = "EDIT";
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.AutoSize = true;
            this.btnRemove.Text = "REMOVE";
            // button1
            this.button1.Name = "button1";
            this.button1.AutoSize = true;
            this.button1.Text = "Exit";
            // btnPrint
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.AutoSize = true;
            this.btnPrint.Text = "Print";
            // button4
            this.button4.Name = "button4";
            this.button4.AutoSize = true;
            this.button4.Text = "Help?";
            // btnSetReturnY
            this.btnSetReturnY.Name = "btnSetReturnY";
            this.btnSetReturnY.AutoSize = true;
            this.btnSetReturnY.Text = "All Y";
            // btnSetCapY
            this.btnSetCapY.Name = "btnSetCapY";
            this.btnSetCapY.AutoSize = true;
            this.btnSetCapY.Text = "Cap Y";
            // label24
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label1
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label2
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 20);
            // textBox2
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 20);
            // label25
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label26
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox3
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(90, 20);
            // button2
            this.button2.Name = "button2";
            this.button2.AutoSize = true;
            // comboBox1
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 21);
            // label27
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // checkBox1
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.AutoSize = true;
            // dateTimePicker1
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            // label28
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // groupBox3
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Visible = false;
            this.groupBox3.AutoSize = true;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // label29
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox4
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(90, 20);
            // label30
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label31
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label32
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label33
            this.label33.Name = "label33";
            this.label33.AutoSize = true;
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label34
            this.label34.Name = "label34";
            this.label34.AutoSize = true;
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label35
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label36
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label37
            this.label37.Name = "label37";
            this.label37.AutoSize = true;
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label38
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox5
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(90, 20);
            // textBox6
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(90, 20);
            // textBox7
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(90, 20);
            // textBox8
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(90, 20);
            // textBox9
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(90, 20);
            // textBox10
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(90, 20);
            // textBox11
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(90, 20);
            // textBox12
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(90, 20);
            // textBox13
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(90, 20);
            // label39
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox14
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(90, 20);
            // dataGridView1
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = true;
            this.dataGridView1.RowHeadersWidth = 30;
            // button3
            this.button3.Name = "button3";
            this.button3.AutoSize = true;
            // label40
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox15
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(90, 20);
            // dataGridView2
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.AllowUserToAddRows = true;
            this.dataGridView2.RowHeadersWidth = 30;
            // label41
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // groupBox4
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Visible = false;
            this.groupBox4.AutoSize = true;
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // button5
            this.button5.Name = "button5";
            this.button5.AutoSize = true;
            // button6
            this.button6.Name = "button6";
            this.button6.AutoSize = true;
            // button7
            this.button7.Name = "button7";
            this.button7.AutoSize = true;
            // button8
            this.button8.Name = "button8";
            this.button8.AutoSize = true;
            // button9
            this.button9.Name = "button9";
            this.button9.AutoSize = true;
            // button10
            this.button10.Name = "button10";
            this.button10.AutoSize = true;
            // button11
            this.button11.Name = "button11";
            this.button11.AutoSize = true;
            // button12
            this.button12.Name = "button12";
            this.button12.AutoSize = true;
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.AutoSize = true;
            this.tabMain2.Location = new System.Drawing.Point(3, 10);
            // label42
            this.label42.Name = "label42";
            this.label42.AutoSize = true;
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.Text = "Supplier Type";
            // lblCustomerDetails2
            this.lblCustomerDetails2.Name = "lblCustomerDetails2";
            this.lblCustomerDetails2.AutoSize = true;
            this.lblCustomerDetails2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomerDetails2.AutoSize = true;
            this.lblCustomerDetails2.Text = "";
            // label45
            this.label45.Name = "label45";
            this.label45.AutoSize = true;
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label45.Text = "Ref#";
            // txtEntryNo2
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new System.Drawing.Size(90, 20);
            // btnEntryNo2
            this.btnEntryNo2.Name = "btnEntryNo2";
            this.btnEntryNo2.AutoSize = true;
            this.btnEntryNo2.Text = "Search";
            // cmbCustomer2
            this.cmbCustomer2.Name = "cmbCustomer2";
            this.cmbCustomer2.Size = new System.Drawing.Size(200, 21);
            this.cmbCustomer2.Size = new System.Drawing.Size(250, 21);
            // label46
            this.label46.Name = "label46";
            this.label46.AutoSize = true;
            this.label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label46.Text = "Supplier";
            // chkAuto2
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.Checked = true;
            // dtpDate2
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate2.Size = new System.Drawing.Size(110, 20);
            // label47
            this.label47.Name = "label47";
            this.label47.AutoSize = true;
            this.label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label47.Text = "Date";
            // tabMiddle2
            this.tabMiddle2.Name = "tabMiddle2";
            this.tabMiddle2.AutoSize = true;
            // label48
            this.label48.Name = "label48";
            this.label48.AutoSize = true;
            this.label48.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label48.Text = "S#";
            // txtSl2
            this.txtSl2.Name = "txtSl2";
            this.txtSl2.Size = new System.Drawing.Size(90, 20);
            this.txtSl2.Size = new System.Drawing.Size(35, 20);
            this.txtSl2.ReadOnly = true;
            // label49
            this.label49.Name = "label49";
            this.label49.AutoSize = true;
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label49.Text = "Cyl No";
            // label50
            this.label50.Name = "label50";
            this.label50.AutoSize = true;
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label50.Text = "Grade";
            // label51
            this.label51.Name = "label51";
            this.label51.AutoSize = true;
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51.Text = "Days";
            // label52
            this.label52.Name = "label52";
            this.label52.AutoSize = true;
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label52.Text = "Rent Due";
            // label53
            this.label53.Name = "label53";
            this.label53.AutoSize = true;
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label53.Text = "Rent Charged";
            // label54
            this.label54.Name = "label54";
            this.label54.AutoSize = true;
            this.label54.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label54.Text = "Cap [Y]";
            // label55
            this.label55.Name = "label55";
            this.label55.AutoSize = true;
            this.label55.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label55.Text = "Cap Due";
            // label56
            this.label56.Name = "label56";
            this.label56.AutoSize = true;
            this.label56.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label56.Text = "Cap Charged";
            // label57
            this.label57.Name = "label57";
            this.label57.AutoSize = true;
            this.label57.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label57.Text = "Total";
            // txtCylNo2
            this.txtCylNo2.Name = "txtCylNo2";
            this.txtCylNo2.Size = new System.Drawing.Size(90, 20);
            // txtGrade2
            this.txtGrade2.Name = "txtGrade2";
            this.txtGrade2.Size = new System.Drawing.Size(90, 20);
            // txtDays2
            this.txtDays2.Name = "txtDays2";
            this.txtDays2.Size = new System.Drawing.Size(90, 20);
            this.txtDays2.Size = new System.Drawing.Size(50, 20);
            // txtRentDue2
            this.txtRentDue2.Name = "txtRentDue2";
            this.txtRentDue2.Size = new System.Drawing.Size(90, 20);
            // txtRentCharged2
            this.txtRentCharged2.Name = "txtRentCharged2";
            this.txtRentCharged2.Size = new System.Drawing.Size(90, 20);
            // txtCap2
            this.txtCap2.Name = "txtCap2";
            this.txtCap2.Size = new System.Drawing.Size(90, 20);
            this.txtCap2.Size = new System.Drawing.Size(60, 20);
            this.txtCap2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // txtCapDue2
            this.txtCapDue2.Name = "txtCapDue2";
            this.txtCapDue2.Size = new System.Drawing.Size(90, 20);
            // txtCapCharged2
            this.txtCapCharged2.Name = "txtCapCharged2";
            this.txtCapCharged2.Size = new System.Drawing.Size(90, 20);
            // txtTotal2
            this.txtTotal2.Name = "txtTotal2";
            this.txtTotal2.Size = new System.Drawing.Size(90, 20);
            // label58
            this.label58.Name = "label58";
            this.label58.AutoSize = true;
            this.label58.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label58.Text = "Purchase Date";
            // txtDate2
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.Size = new System.Drawing.Size(90, 20);
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.AllowUserToAddRows = true;
            this.g3.RowHeadersWidth = 30;
            // cmdPlus2
            this.cmdPlus2.Name = "cmdPlus2";
            this.cmdPlus2.AutoSize = true;
            this.cmdPlus2.Text = "+";
            this.cmdPlus2.AutoSize = false;
            this.cmdPlus2.Size = new System.Drawing.Size(30, 23);
            // label59
            this.label59.Name = "label59";
            this.label59.AutoSize = true;
            this.label59.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label59.Text = "Return [Y]";
            // txtReturn
            this.txtReturn.Name = "txtReturn";
            this.txtReturn.Size = new System.Drawing.Size(90, 20);
            this.txtReturn.Size = new System.Drawing.Size(60, 20);
            this.txtReturn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.AllowUserToAddRows = true;
            this.g4.RowHeadersWidth = 30;
            this.g4.Height = 26;
            this.g4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // label60
            this.label60.Name = "label60";
            this.label60.AutoSize = true;
            this.label60.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tableLayoutPanel8
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.AutoSize = true;
            // btnOk2
            this.btnOk2.Name = "btnOk2";
            this.btnOk2.AutoSize = true;
            this.btnOk2.Text = "OK";
            // button16
            this.button16.Name = "button16";
            this.button16.AutoSize = true;
            this.button16.Text = "Exit";
            // btnPrint2
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.AutoSize = true;
            this.btnPrint2.Text = "Print";
            // btnHelp2
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.AutoSize = true;
            this.btnHelp2.Text = "Help?";
            // btnSetReturnY2
            this.btnSetReturnY2.Name = "btnSetReturnY2";
            this.btnSetReturnY2.AutoSize = true;
            this.btnSetReturnY2.Text = "All Y";
            // btnSetCapY2
            this.btnSetCapY2.Name = "btnSetCapY2";
            this.btnSetCapY2.AutoSize = true;
            this.btnSetCapY2.Text = "Cap Y";
            // btnEdit2
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.AutoSize = true;
            this.btnEdit2.Text = "EDIT";
            // btnRemove2
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.AutoSize = true;
            this.btnRemove2.Text = "REMOVE";
            // txtCustNo
            this.txtCustNo.Name = "txtCustNo";
            this.txtCustNo.Size = new System.Drawing.Size(90, 20);
            // txtLetter
            this.txtLetter.Name = "txtLetter";
            this.txtLetter.Size = new System.Drawing.Size(90, 20);
            this.txtLetter.Size = new System.Drawing.Size(30, 20);
            this.txtLetter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // lblLetter
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.AutoSize = true;
            this.lblLetter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLetter.Text = "Letter";
            // cmbCustomerType
            this.cmbCustomerType.Name = "cmbCustomerType";
            this.cmbCustomerType.Size = new System.Drawing.Size(200, 21);
            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Text = "";
            // lblStatus2
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.AutoSize = true;
            this.lblStatus2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus2.AutoSize = true;
            this.lblStatus2.Text = "";
            // btnExcel
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.AutoSize = true;
            this.btnExcel.Text = "Excel";
            // btnExcel2
            this.btnExcel2.Name = "btnExcel2";
            this.btnExcel2.AutoSize = true;
            this.btnExcel2.Text = "Excel";
            this.Controls.Add(this.tabControl1);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage3.Controls.Add(this.tabMain2);
            this.tabMain.ColumnCount = 12;
            this.tabMain.RowCount = 7;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblBillNo, 0, 0);
            this.tabMain.Controls.Add(this.txtEntryNo, 1, 0);
            this.tabMain.Controls.Add(this.btnEntryNo, 2, 0);
            this.tabMain.Controls.Add(this.chkAuto, 3, 0);
            this.tabMain.Controls.Add(this.lblDate, 4, 0);
            this.tabMain.Controls.Add(this.dtpDate, 5, 0);
            this.tabMain.Controls.Add(this.lblLetter, 6, 0);
            this.tabMain.Controls.Add(this.txtLetter, 7, 0);
            this.tabMain.Controls.Add(this.lblCustNo, 8, 0);
            this.tabMain.Controls.Add(this.txtCustNo, 9, 0);
            this.tabMain.Controls.Add(this.lblSalesTo, 10, 0);
            this.tabMain.Controls.Add(this.cmbCustomer, 11, 0);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblCustomerDetails, 0, 1);
            this.tabMain.SetColumnSpan(this.lblCustomerDetails, 6);
            this.tabMain.Controls.Add(this.lblStatus, 6, 1);
            this.tabMain.SetColumnSpan(this.lblStatus, 6);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.tabMiddle, 0, 2);
            this.tabMain.SetColumnSpan(this.tabMiddle, 12);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.g1, 0, 3);
            this.tabMain.SetColumnSpan(this.g1, 12);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain.Controls.Add(this.g2, 0, 4);
            this.tabMain.SetColumnSpan(this.g2, 12);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.tableLayoutPanel6, 0, 5);
            this.tabMain.SetColumnSpan(this.tableLayoutPanel6, 12);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.groupBox3, 0, 6);
            this.tabMain.SetColumnSpan(this.groupBox3, 12);
            this.tabMiddle.ColumnCount = 13;
            this.tabMiddle.RowCount = 2;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.Controls.Add(this.label12, 1, 0);
            this.tabMiddle.Controls.Add(this.label13, 2, 0);
            this.tabMiddle.Controls.Add(this.label14, 3, 0);
            this.tabMiddle.Controls.Add(this.label22, 4, 0);
            this.tabMiddle.Controls.Add(this.label15, 5, 0);
            this.tabMiddle.Controls.Add(this.label23, 6, 0);
            this.tabMiddle.Controls.Add(this.label16, 7, 0);
            this.tabMiddle.Controls.Add(this.label17, 8, 0);
            this.tabMiddle.Controls.Add(this.label18, 9, 0);
            this.tabMiddle.Controls.Add(this.label19, 10, 0);
            this.tabMiddle.Controls.Add(this.label20, 11, 0);
            this.tabMiddle.Controls.Add(this.label21, 12, 0);
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle.Controls.Add(this.cmdPlus, 0, 1);
            this.tabMiddle.Controls.Add(this.txtSl, 1, 1);
            this.tabMiddle.Controls.Add(this.txtCylNo, 2, 1);
            this.tabMiddle.Controls.Add(this.txtGrade, 3, 1);
            this.tabMiddle.Controls.Add(this.txtDate, 4, 1);
            this.tabMiddle.Controls.Add(this.txtDays, 5, 1);
            this.tabMiddle.Controls.Add(this.txtReceive, 6, 1);
            this.tabMiddle.Controls.Add(this.txtRentDue, 7, 1);
            this.tabMiddle.Controls.Add(this.txtRentCharged, 8, 1);
            this.tabMiddle.Controls.Add(this.txtCap, 9, 1);
            this.tabMiddle.Controls.Add(this.txtCapDue, 10, 1);
            this.tabMiddle.Controls.Add(this.txtCapCharged, 11, 1);
            this.tabMiddle.Controls.Add(this.txtTotal, 12, 1);
            this.tableLayoutPanel6.ColumnCount = 9;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.Controls.Add(this.btnOk, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnRemove, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnSetReturnY, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnSetCapY, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPrint, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnExcel, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.button4, 7, 0);
            this.tableLayoutPanel6.Controls.Add(this.button1, 8, 0);
            this.tabMain2.ColumnCount = 10;
            this.tabMain2.RowCount = 8;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label45, 0, 0);
            this.tabMain2.Controls.Add(this.txtEntryNo2, 1, 0);
            this.tabMain2.Controls.Add(this.btnEntryNo2, 2, 0);
            this.tabMain2.Controls.Add(this.chkAuto2, 3, 0);
            this.tabMain2.Controls.Add(this.label47, 4, 0);
            this.tabMain2.Controls.Add(this.dtpDate2, 5, 0);
            this.tabMain2.Controls.Add(this.label42, 6, 0);
            this.tabMain2.Controls.Add(this.cmbCustomerType, 7, 0);
            this.tabMain2.Controls.Add(this.label46, 8, 0);
            this.tabMain2.Controls.Add(this.cmbCustomer2, 9, 0);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblCustomerDetails2, 0, 1);
            this.tabMain2.SetColumnSpan(this.lblCustomerDetails2, 5);
            this.tabMain2.Controls.Add(this.lblStatus2, 5, 1);
            this.tabMain2.SetColumnSpan(this.lblStatus2, 5);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tabMiddle2, 0, 2);
            this.tabMain2.SetColumnSpan(this.tabMiddle2, 10);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.g3, 0, 3);
            this.tabMain2.SetColumnSpan(this.g3, 10);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain2.Controls.Add(this.g4, 0, 4);
            this.tabMain2.SetColumnSpan(this.g4, 10);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tableLayoutPanel8, 0, 5);
            this.tabMain2.SetColumnSpan(this.tableLayoutPanel8, 10);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label60, 0, 6);
            this.tabMain2.SetColumnSpan(this.label60, 10);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.groupBox4, 0, 7);
            this.tabMain2.SetColumnSpan(this.groupBox4, 10);
            this.tabMiddle2.ColumnCount = 13;
            this.tabMiddle2.RowCount = 2;
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.Controls.Add(this.label48, 1, 0);
            this.tabMiddle2.Controls.Add(this.label49, 2, 0);
            this.tabMiddle2.Controls.Add(this.label50, 3, 0);
            this.tabMiddle2.Controls.Add(this.label58, 4, 0);
            this.tabMiddle2.Controls.Add(this.label51, 5, 0);
            this.tabMiddle2.Controls.Add(this.label59, 6, 0);
            this.tabMiddle2.Controls.Add(this.label52, 7, 0);
            this.tabMiddle2.Controls.Add(this.label53, 8, 0);
            this.tabMiddle2.Controls.Add(this.label54, 9, 0);
            this.tabMiddle2.Controls.Add(this.label55, 10, 0);
            this.tabMiddle2.Controls.Add(this.label56, 11, 0);
            this.tabMiddle2.Controls.Add(this.label57, 12, 0);
            this.tabMiddle2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMiddle2.Controls.Add(this.cmdPlus2, 0, 1);
            this.tabMiddle2.Controls.Add(this.txtSl2, 1, 1);
            this.tabMiddle2.Controls.Add(this.txtCylNo2, 2, 1);
            this.tabMiddle2.Controls.Add(this.txtGrade2, 3, 1);
            this.tabMiddle2.Controls.Add(this.txtDate2, 4, 1);
            this.tabMiddle2.Controls.Add(this.txtDays2, 5, 1);
            this.tabMiddle2.Controls.Add(this.txtReturn, 6, 1);
            this.tabMiddle2.Controls.Add(this.txtRentDue2, 7, 1);
            this.tabMiddle2.Controls.Add(this.txtRentCharged2, 8, 1);
            this.tabMiddle2.Controls.Add(this.txtCap2, 9, 1);
            this.tabMiddle2.Controls.Add(this.txtCapDue2, 10, 1);
            this.tabMiddle2.Controls.Add(this.txtCapCharged2, 11, 1);
            this.tabMiddle2.Controls.Add(this.txtTotal2, 12, 1);
            this.tableLayoutPanel8.ColumnCount = 9;
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.Controls.Add(this.btnOk2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnEdit2, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnRemove2, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnSetReturnY2, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnSetCapY2, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnPrint2, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnExcel2, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnHelp2, 7, 0);
            this.tableLayoutPanel8.Controls.Add(this.button16, 8, 0);
            this.groupBox3.Controls.Add(this.tableLayoutPanel2);
            this.groupBox4.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label25, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label26, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox3, 7, 0);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.button2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBox1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label27, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBox1, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker1, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.label28, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.label29, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox4, 7, 1);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.label30, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label31, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label32, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label33, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.label34, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.label35, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.label36, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.label37, 7, 2);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.label38, 0, 3);
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.textBox5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox6, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox7, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox8, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox9, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox10, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox11, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox12, 7, 0);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.textBox13, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label39, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox14, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.dataGridView1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.button3, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.label40, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox15, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.dataGridView2, 7, 1);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.label41, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.button5, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.button6, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.button7, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.button8, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.button9, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.button10, 6, 2);
            this.tableLayoutPanel3.Controls.Add(this.button11, 7, 2);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.button12, 0, 3);
            this.Load += new System.EventHandler(this.PolicyRates_Load);
            this.button1.Click += new System.EventHandler(this.btnClose_Click);
            this.button16.Click += new System.EventHandler(this.btnClose_Click);
            this.cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbCustomer_SelectedIndexChanged);
            this.cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbSalesTo_SelectedIndexChanged);
            this.txtCustNo.Leave += new System.EventHandler(this.txtCustNo_Leave);
            this.txtLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLetter_KeyPress);
            this.txtLetter.Leave += new System.EventHandler(this.txtLetter_Leave);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnSetReturnY.Click += new System.EventHandler(this.btnSetReturnY_Click);
            this.btnSetCapY.Click += new System.EventHandler(this.btnSetReturnY_Click);
            this.txtReceive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceive_KeyUp);
            this.txtRentCharged.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceive_KeyUp);
            this.txtCap.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceive_KeyUp);
            this.txtCapCharged.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceive_KeyUp);
            this.txtReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceive_KeyPress);
            this.txtCap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceive_KeyPress);
            this.txtReturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceive_KeyPress);
            this.txtCap2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceive_KeyPress);
            this.txtRentCharged.Enter += new System.EventHandler(this.txtRentCharged_Enter);
            this.txtRentCharged.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRentCharged_KeyPress);
            this.txtCapCharged.Enter += new System.EventHandler(this.txtRentCharged_Enter);
            this.txtCapCharged.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRentCharged_KeyPress);
            this.txtRentCharged2.Enter += new System.EventHandler(this.txtRentCharged_Enter);
            this.txtRentCharged2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRentCharged_KeyPress);
            this.txtCapCharged2.Enter += new System.EventHandler(this.txtRentCharged_Enter);
            this.txtCapCharged2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRentCharged_KeyPress);
            this.txtRentCharged.Leave += new System.EventHandler(this.txtRentCharged_Leave);
            this.txtCapCharged.Leave += new System.EventHandler(this.txtRentCharged_Leave);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnOk_Click);
            this.cmbCustomer2.SelectedIndexChanged += new System.EventHandler(this.cmbCustomer2_SelectedIndexChanged);
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick);
            this.btnSetReturnY2.Click += new System.EventHandler(this.btnSetReturnY2_Click);
            this.btnSetCapY2.Click += new System.EventHandler(this.btnSetReturnY2_Click);
            this.txtReturn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn_KeyUp);
            this.txtRentCharged2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn_KeyUp);
            this.txtCap2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn_KeyUp);
            this.txtCapCharged2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn_KeyUp);
            this.txtRentCharged2.Leave += new System.EventHandler(this.txtRentCharged2_Leave);
            this.txtCapCharged2.Leave += new System.EventHandler(this.txtRentCharged2_Leave);
            this.btnOk2.Click += new System.EventHandler(this.btnOk2_Click);
            this.btnEdit2.Click += new System.EventHandler(this.btnOk2_Click);
            this.cmbCustomerType.SelectedIndexChanged += new System.EventHandler(this.cmbSuppliertype_SelectedIndexChanged);
            this.g1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.g1_KeyUp);
            this.g3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.g3_KeyUp);
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            this.btnEntryNo.Click += new System.EventHandler(this.btnEntryNo_Click);
            this.btnEntryNo2.Click += new System.EventHandler(this.btnEntryNo2_Click);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove2.Click += new System.EventHandler(this.btnRemove2_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnExcel2.Click += new System.EventHandler(this.btnExcel2_Click);
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.Name = "GasCylinderReceiveReturn";
            this.Text = "Empty Cylinder Receipt & Return";

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
