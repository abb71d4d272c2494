using System.Windows.Forms;

namespace Welsaren
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Controls lblReceived to txtCs: each placed in its panel, the panels in their tab pages.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // lblReceived
            // 
            this.lblReceived.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceived.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReceived.Text = "Received";
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.TabIndex = 31;
            // 
            // lblPaid
            // 
            this.lblPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPaid.Text = "Paid";
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.TabIndex = 32;
            // 
            // txtPaid
            // 
            this.txtPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.TabIndex = 33;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 34;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Name = "btnClear";
            this.btnClear.TabIndex = 35;
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Text = "Help";
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 36;
            // 
            // cmbEmpNo
            // 
            this.cmbEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmpNo.Name = "cmbEmpNo";
            this.cmbEmpNo.TabIndex = 37;
            // 
            // lblTcs
            // 
            this.lblTcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTcs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTcs.Text = "Tcs";
            this.lblTcs.Name = "lblTcs";
            this.lblTcs.TabIndex = 38;
            // 
            // txtAst
            // 
            this.txtAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAst.Name = "txtAst";
            this.txtAst.TabIndex = 39;
            // 
            // lblAst
            // 
            this.lblAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAst.Text = "Ast";
            this.lblAst.Name = "lblAst";
            this.lblAst.TabIndex = 40;
            // 
            // txtTaxRs
            // 
            this.txtTaxRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTaxRs.Tag = "0";
            this.txtTaxRs.Name = "txtTaxRs";
            this.txtTaxRs.TabIndex = 41;
            // 
            // lblTaxRs
            // 
            this.lblTaxRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxRs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTaxRs.Text = "Tax Rs";
            this.lblTaxRs.Name = "lblTaxRs";
            this.lblTaxRs.TabIndex = 42;
            // 
            // lblLessRs
            // 
            this.lblLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLessRs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLessRs.Text = "Less Rs";
            this.lblLessRs.Name = "lblLessRs";
            this.lblLessRs.TabIndex = 43;
            // 
            // txtLessRs
            // 
            this.txtLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs.Tag = "0";
            this.txtLessRs.Name = "txtLessRs";
            this.txtLessRs.TabIndex = 44;
            // 
            // lblGrandTotal0
            // 
            this.lblGrandTotal0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrandTotal0.Text = "Grand Total 0";
            this.lblGrandTotal0.Tag = "0";
            this.lblGrandTotal0.Name = "lblGrandTotal0";
            this.lblGrandTotal0.TabIndex = 45;
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabIndex = 46;
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.TabIndex = 47;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Name = "label9";
            this.label9.TabIndex = 48;
            // 
            // lblOsBalance
            // 
            this.lblOsBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOsBalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOsBalance.Text = "Os Balance";
            this.lblOsBalance.Name = "lblOsBalance";
            this.lblOsBalance.TabIndex = 49;
            // 
            // lblCredit
            // 
            this.lblCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCredit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCredit.Text = "Credit";
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.TabIndex = 50;
            // 
            // lblDays
            // 
            this.lblDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDays.Text = "Days";
            this.lblDays.Name = "lblDays";
            this.lblDays.TabIndex = 51;
            // 
            // txtCreditDays
            // 
            this.txtCreditDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCreditDays.Name = "txtCreditDays";
            this.txtCreditDays.TabIndex = 52;
            // 
            // lblStock
            // 
            this.lblStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStock.Text = "Stock";
            this.lblStock.Name = "lblStock";
            this.lblStock.TabIndex = 53;
            // 
            // label58
            // 
            this.label58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label58.Name = "label58";
            this.label58.TabIndex = 54;
            // 
            // txtTcs
            // 
            this.txtTcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTcs.Tag = "0";
            this.txtTcs.Name = "txtTcs";
            this.txtTcs.TabIndex = 55;
            // 
            // txtRounded
            // 
            this.txtRounded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRounded.Name = "txtRounded";
            this.txtRounded.TabIndex = 56;
            // 
            // txtExp2LocaL
            // 
            this.txtExp2LocaL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExp2LocaL.Tag = "0";
            this.txtExp2LocaL.Name = "txtExp2LocaL";
            this.txtExp2LocaL.TabIndex = 57;
            // 
            // lblExp2LocaL
            // 
            this.lblExp2LocaL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp2LocaL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExp2LocaL.Text = "Exp 2Loca L";
            this.lblExp2LocaL.Name = "lblExp2LocaL";
            this.lblExp2LocaL.TabIndex = 58;
            // 
            // txtExp2Party
            // 
            this.txtExp2Party.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExp2Party.Tag = "0";
            this.txtExp2Party.Name = "txtExp2Party";
            this.txtExp2Party.TabIndex = 59;
            // 
            // lblExp2Party
            // 
            this.lblExp2Party.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp2Party.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExp2Party.Text = "Exp 2Party";
            this.lblExp2Party.Name = "lblExp2Party";
            this.lblExp2Party.TabIndex = 60;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.TabIndex = 61;
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Text = "Excel";
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.TabIndex = 62;
            // 
            // lnkPaymentApvl
            // 
            this.lnkPaymentApvl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkPaymentApvl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkPaymentApvl.Text = "Payment Apvl";
            this.lnkPaymentApvl.Name = "lnkPaymentApvl";
            this.lnkPaymentApvl.TabIndex = 63;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.TabIndex = 64;
            // 
            // tabMiddle
            // 
            this.tabMiddle.ColumnCount = 28;
            // the line's boxes in the order a line is typed, those a line needs wide, the rest narrow
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tabMiddle.Controls.Add(this.lblCy, 13, 0);
            this.tabMiddle.Controls.Add(this.txtCy, 13, 1);
            this.tabMiddle.Controls.Add(this.lblCc, 14, 0);
            this.tabMiddle.Controls.Add(this.txtCc, 14, 1);
            this.tabMiddle.Controls.Add(this.lblDm, 26, 0);
            this.tabMiddle.Controls.Add(this.txtDm, 26, 1);
            this.tabMiddle.Controls.Add(this.lblAm, 12, 0);
            this.tabMiddle.Controls.Add(this.txtAm, 12, 1);
            this.tabMiddle.Controls.Add(this.lblUt, 3, 0);
            this.tabMiddle.Controls.Add(this.txtUt, 3, 1);
            this.tabMiddle.Controls.Add(this.lblEy, 6, 0);
            this.tabMiddle.Controls.Add(this.txtEy, 6, 1);
            this.tabMiddle.Controls.Add(this.lblPk, 15, 0);
            this.tabMiddle.Controls.Add(this.txtPk, 15, 1);
            this.tabMiddle.Controls.Add(this.lblQy, 4, 0);
            this.tabMiddle.Controls.Add(this.txtQy, 4, 1);
            this.tabMiddle.Controls.Add(this.lblSl, 0, 0);
            this.tabMiddle.Controls.Add(this.txtSl, 0, 1);
            this.tabMiddle.Controls.Add(this.lblIc, 1, 0);
            this.tabMiddle.Controls.Add(this.txtIc, 1, 1);
            this.tabMiddle.Controls.Add(this.lblMfg, 16, 0);
            this.tabMiddle.Controls.Add(this.txtMfg, 16, 1);
            this.tabMiddle.Controls.Add(this.lblRt, 7, 0);
            this.tabMiddle.Controls.Add(this.txtRt, 7, 1);
            this.tabMiddle.Controls.Add(this.lblBh, 5, 0);
            this.tabMiddle.Controls.Add(this.txtBh, 5, 1);
            this.tabMiddle.Controls.Add(this.lblIt, 2, 0);
            this.tabMiddle.Controls.Add(this.txtIt, 2, 1);
            this.tabMiddle.Controls.Add(this.lblMrp, 8, 0);
            this.tabMiddle.Controls.Add(this.txtMrp, 8, 1);
            this.tabMiddle.Controls.Add(this.lblMwp, 17, 0);
            this.tabMiddle.Controls.Add(this.txtMwp, 17, 1);
            this.tabMiddle.Controls.Add(this.lblFr, 10, 0);
            this.tabMiddle.Controls.Add(this.txtFr, 10, 1);
            this.tabMiddle.Controls.Add(this.lblDc, 18, 0);
            this.tabMiddle.Controls.Add(this.txtDc, 18, 1);
            this.tabMiddle.Controls.Add(this.lblDrP, 19, 0);
            this.tabMiddle.Controls.Add(this.txtDrP, 19, 1);
            this.tabMiddle.Controls.Add(this.lblDr, 11, 0);
            this.tabMiddle.Controls.Add(this.txtDr, 11, 1);
            this.tabMiddle.Controls.Add(this.lblCyl, 20, 0);
            this.tabMiddle.Controls.Add(this.txtCyl, 20, 1);
            this.tabMiddle.Controls.Add(this.lblDrW, 21, 0);
            this.tabMiddle.Controls.Add(this.txtDrW, 21, 1);
            this.tabMiddle.Controls.Add(this.lblTx, 9, 0);
            this.tabMiddle.Controls.Add(this.txtTx, 9, 1);
            this.tabMiddle.Controls.Add(this.lblDmr, 22, 0);
            this.tabMiddle.Controls.Add(this.txtDmr, 22, 1);
            this.tabMiddle.Controls.Add(this.lblDmw, 23, 0);
            this.tabMiddle.Controls.Add(this.txtDmw, 23, 1);
            this.tabMiddle.Controls.Add(this.lblRr2, 24, 0);
            this.tabMiddle.Controls.Add(this.txtRr2, 24, 1);
            this.tabMiddle.Controls.Add(this.lblWr2, 25, 0);
            this.tabMiddle.Controls.Add(this.txtWr2, 25, 1);
            this.tabMiddle.Controls.Add(this.lblCs, 27, 0);
            this.tabMiddle.Controls.Add(this.txtCs, 27, 1);
            this.tabMiddle.Controls.Add(this.panel4, 0, 2);
            this.tabMiddle.SetColumnSpan(this.panel4, 28);
            this.tabMiddle.Controls.Add(this.panel8, 0, 3);
            this.tabMiddle.SetColumnSpan(this.panel8, 8);
            this.tabMiddle.Controls.Add(this.cmdPlus, 8, 3);
            this.tabMiddle.Controls.Add(this.optCode, 9, 3);
            this.tabMiddle.SetColumnSpan(this.optCode, 2);
            this.tabMiddle.Controls.Add(this.optNameM, 11, 3);
            this.tabMiddle.SetColumnSpan(this.optNameM, 2);
            this.tabMiddle.Controls.Add(this.optNameS, 13, 3);
            this.tabMiddle.SetColumnSpan(this.optNameS, 5);
            this.tabMiddle.Controls.Add(this.optPartNo, 18, 3);
            this.tabMiddle.SetColumnSpan(this.optPartNo, 5);
            this.tabMiddle.Controls.Add(this.txtBn, 23, 3);
            this.tabMiddle.SetColumnSpan(this.txtBn, 5);
            this.tabMiddle.RowCount = 4;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.TabIndex = 65;
            // 
            // lblSl
            // 
            this.lblSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSl.Text = "Sl";
            this.lblSl.Name = "lblSl";
            this.lblSl.TabIndex = 66;
            // 
            // txtCy
            // 
            this.txtCy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCy.Name = "txtCy";
            this.txtCy.TabIndex = 67;
            // 
            // txtCc
            // 
            this.txtCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCc.Name = "txtCc";
            this.txtCc.TabIndex = 68;
            // 
            // lblCy
            // 
            this.lblCy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCy.Text = "Category";
            this.lblCy.Name = "lblCy";
            this.lblCy.TabIndex = 69;
            // 
            // lblCc
            // 
            this.lblCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCc.Text = "CC";
            this.lblCc.Tag = "0";
            this.lblCc.Name = "lblCc";
            this.lblCc.TabIndex = 70;
            // 
            // lblIc
            // 
            this.lblIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIc.Text = "Code";
            this.lblIc.Name = "lblIc";
            this.lblIc.TabIndex = 71;
            // 
            // txtDm
            // 
            this.txtDm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDm.Tag = "0";
            this.txtDm.Name = "txtDm";
            this.txtDm.TabIndex = 72;
            // 
            // txtAm
            // 
            this.txtAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAm.Name = "txtAm";
            this.txtAm.TabIndex = 73;
            // 
            // lblFr
            // 
            this.lblFr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFr.Text = "Free";
            this.lblFr.Name = "lblFr";
            this.lblFr.TabIndex = 74;
            // 
            // txtUt
            // 
            this.txtUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUt.Name = "txtUt";
            this.txtUt.TabIndex = 75;
            // 
            // txtEy
            // 
            this.txtEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtEy.Enter += new System.EventHandler(this.txtEy_Enter);
            this.txtEy.Name = "txtEy";
            this.txtEy.TabIndex = 76;
            // 
            // lblPk
            // 
            this.lblPk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPk.Text = "Pack";
            this.lblPk.Name = "lblPk";
            this.lblPk.TabIndex = 77;
            // 
            // lblMfg
            // 
            this.lblMfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMfg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMfg.Text = "Mfr";
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.TabIndex = 78;
            // 
            // lblQy
            // 
            this.lblQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQy.Text = "Qty";
            this.lblQy.Name = "lblQy";
            this.lblQy.TabIndex = 79;
            // 
            // lblRt
            // 
            this.lblRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRt.Text = "Rate";
            this.lblRt.Name = "lblRt";
            this.lblRt.TabIndex = 80;
            // 
            // lblBh
            // 
            this.lblBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBh.Text = "Batch";
            this.lblBh.Name = "lblBh";
            this.lblBh.TabIndex = 81;
            // 
            // txtPk
            // 
            this.txtPk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPk.Name = "txtPk";
            this.txtPk.TabIndex = 82;
            // 
            // lblEy
            // 
            this.lblEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEy.Text = "Expiry";
            this.lblEy.Name = "lblEy";
            this.lblEy.TabIndex = 83;
            // 
            // lblDrP
            // 
            this.lblDrP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDrP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDrP.Text = "Dis[P%]";
            this.lblDrP.Name = "lblDrP";
            this.lblDrP.TabIndex = 84;
            // 
            // lblDm
            // 
            this.lblDm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDm.Text = "Dis%";
            this.lblDm.Name = "lblDm";
            this.lblDm.TabIndex = 85;
            // 
            // txtQy
            // 
            this.txtQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFr_KeyPress);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtQy.Name = "txtQy";
            this.txtQy.TabIndex = 86;
            // 
            // lblMwp
            // 
            this.lblMwp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMwp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMwp.Text = "MWP";
            this.lblMwp.Name = "lblMwp";
            this.lblMwp.TabIndex = 87;
            // 
            // txtSl
            // 
            this.txtSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl.Name = "txtSl";
            this.txtSl.TabIndex = 88;
            // 
            // txtIc
            // 
            this.txtIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtIc.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtIc.Name = "txtIc";
            this.txtIc.TabIndex = 89;
            // 
            // lblAm
            // 
            this.lblAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAm.Text = "Amount";
            this.lblAm.Name = "lblAm";
            this.lblAm.TabIndex = 90;
            // 
            // txtMfg
            // 
            this.txtMfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.TabIndex = 91;
            // 
            // txtRt
            // 
            this.txtRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtRt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMrp_KeyPress);
            this.txtRt.Enter += new System.EventHandler(this.txtRt_Enter);
            this.txtRt.Name = "txtRt";
            this.txtRt.TabIndex = 92;
            // 
            // txtBh
            // 
            this.txtBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtBh.Leave += new System.EventHandler(this.txtBn_Leave);
            this.txtBh.Tag = "0";
            this.txtBh.Name = "txtBh";
            this.txtBh.TabIndex = 93;
            // 
            // lblUt
            // 
            this.lblUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUt.Text = "Unit";
            this.lblUt.Name = "lblUt";
            this.lblUt.TabIndex = 94;
            // 
            // lblIt
            // 
            this.lblIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIt.Text = "Product";
            this.lblIt.Tag = "0";
            this.lblIt.Name = "lblIt";
            this.lblIt.TabIndex = 95;
            // 
            // txtIt
            // 
            this.txtIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIt.Name = "txtIt";
            this.txtIt.TabIndex = 96;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lvwMfg);
            this.panel4.Controls.Add(this.lvwBatchNos);
            this.panel4.Controls.Add(this.lvwDetails);
            this.panel4.Controls.Add(this.g1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 97;
            // 
            // lvwMfg
            // 
            this.lvwMfg.Size = new System.Drawing.Size(420, 200);
            this.lvwMfg.View = System.Windows.Forms.View.Details;
            this.lvwMfg.FullRowSelect = true;
            this.lvwMfg.Visible = false;
            this.lvwMfg.Name = "lvwMfg";
            this.lvwMfg.TabIndex = 98;
            // 
            // lvwBatchNos
            // 
            this.lvwBatchNos.Size = new System.Drawing.Size(420, 200);
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.Visible = false;
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.TabIndex = 99;
            // 
            // lvwDetails
            // 
            this.lvwDetails.Size = new System.Drawing.Size(420, 200);
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.Visible = false;
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.TabIndex = 100;
            // 
            // g1
            // 
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.Tag = "0";
            this.g1.Name = "g1";
            this.g1.TabIndex = 101;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.linkLabel2);
            this.panel8.Controls.Add(this.chkZeroStock);
            this.panel8.Controls.Add(this.chkExpired);
            this.panel8.Controls.Add(this.g2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 102;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabIndex = 103;
            // 
            // chkZeroStock
            // 
            this.chkZeroStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkZeroStock.Text = "Zero Stock";
            this.chkZeroStock.Name = "chkZeroStock";
            this.chkZeroStock.TabIndex = 104;
            // 
            // chkExpired
            // 
            this.chkExpired.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkExpired.Text = "Expired";
            this.chkExpired.Tag = "0";
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.TabIndex = 105;
            // 
            // g2
            // 
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.AllowUserToAddRows = false;
            this.g2.Tag = "0";
            this.g2.Name = "g2";
            this.g2.TabIndex = 106;
            // 
            // lblCyl
            // 
            this.lblCyl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCyl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCyl.Text = "Cyl";
            this.lblCyl.Name = "lblCyl";
            this.lblCyl.TabIndex = 107;
            // 
            // txtCyl
            // 
            this.txtCyl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCyl.Name = "txtCyl";
            this.txtCyl.TabIndex = 108;
            // 
            // cmdPlus
            // 
            this.cmdPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.TabIndex = 109;
            // 
            // lblDc
            // 
            this.lblDc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDc.Text = "Disc";
            this.lblDc.Name = "lblDc";
            this.lblDc.TabIndex = 110;
            // 
            // lblDr
            // 
            this.lblDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDr.Text = "Dis Rs";
            this.lblDr.Name = "lblDr";
            this.lblDr.TabIndex = 111;
            // 
            // txtDrW
            // 
            this.txtDrW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDrW.Name = "txtDrW";
            this.txtDrW.TabIndex = 112;
            // 
            // lblDrW
            // 
            this.lblDrW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDrW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDrW.Text = "Dis[W]";
            this.lblDrW.Name = "lblDrW";
            this.lblDrW.TabIndex = 113;
            // 
            // lblTx
            // 
            this.lblTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTx.Text = "Tax%";
            this.lblTx.Name = "lblTx";
            this.lblTx.TabIndex = 114;
            // 
            // txtTx
            // 
            this.txtTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTx.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtTx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMrp_KeyPress);
            this.txtTx.Enter += new System.EventHandler(this.txtRt_Enter);
            this.txtTx.Name = "txtTx";
            this.txtTx.TabIndex = 115;
            // 
            // lblDmr
            // 
            this.lblDmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDmr.Text = "Dis[R%]";
            this.lblDmr.Name = "lblDmr";
            this.lblDmr.TabIndex = 116;
            // 
            // lblDmw
            // 
            this.lblDmw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDmw.Text = "Dis[W%]";
            this.lblDmw.Name = "lblDmw";
            this.lblDmw.TabIndex = 117;
            // 
            // txtDmr
            // 
            this.txtDmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDmr.Name = "txtDmr";
            this.txtDmr.TabIndex = 118;
            // 
            // txtDmw
            // 
            this.txtDmw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDmw.Name = "txtDmw";
            this.txtDmw.TabIndex = 119;
            // 
            // txtRr2
            // 
            this.txtRr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRr2.Name = "txtRr2";
            this.txtRr2.TabIndex = 120;
            // 
            // lblRr2
            // 
            this.lblRr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRr2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRr2.Text = "Rate[R]";
            this.lblRr2.Name = "lblRr2";
            this.lblRr2.TabIndex = 121;
            // 
            // lblMrp
            // 
            this.lblMrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMrp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMrp.Text = "MRP";
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.TabIndex = 122;
            // 
            // txtWr2
            // 
            this.txtWr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWr2.Name = "txtWr2";
            this.txtWr2.TabIndex = 123;
            // 
            // lblWr2
            // 
            this.lblWr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWr2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWr2.Text = "Rate[W]";
            this.lblWr2.Name = "lblWr2";
            this.lblWr2.TabIndex = 124;
            // 
            // lblCs
            // 
            this.lblCs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCs.Text = "Cess";
            this.lblCs.Name = "lblCs";
            this.lblCs.TabIndex = 125;
            // 
            // txtCs
            // 
            this.txtCs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCs.Name = "txtCs";
            this.txtCs.TabIndex = 126;
        }

        /// <summary>
        /// Controls tabTop to panel2: each placed in its panel, the panels in their tab pages.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // tabTop
            // 
            this.tabTop.ColumnCount = 8;
            this.tabTop.Controls.Add(this.dtpDate);
            this.tabTop.Controls.Add(this.lblInvoiceHelp);
            this.tabTop.Controls.Add(this.lblSupplier);
            this.tabTop.Controls.Add(this.cmbCustomer);
            this.tabTop.Controls.Add(this.lblEntryNo);
            this.tabTop.Controls.Add(this.txtEntryNo);
            this.tabTop.Controls.Add(this.lblDate);
            this.tabTop.Controls.Add(this.btnSearch);
            this.tabTop.Controls.Add(this.lblReturnEntryNo);
            this.tabTop.Controls.Add(this.chkAutoCalculateTax);
            this.tabTop.Controls.Add(this.txtGstRate);
            this.tabTop.Controls.Add(this.lblCurrency);
            this.tabTop.Controls.Add(this.cmbInterState);
            this.tabTop.Controls.Add(this.txtOrderNo);
            this.tabTop.Controls.Add(this.lblOrderNo);
            this.tabTop.Controls.Add(this.btnOrderNo);
            this.tabTop.Controls.Add(this.label71);
            this.tabTop.Controls.Add(this.txtCustNo);
            this.tabTop.Controls.Add(this.btnCustNo);
            this.tabTop.Controls.Add(this.chkAuto);
            this.tabTop.Controls.Add(this.btnEntryNo2);
            this.tabTop.RowCount = 3;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Name = "tabTop";
            this.tabTop.TabIndex = 127;
            // 
            // dtpDate
            // 
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.TabIndex = 128;
            // 
            // lblInvoiceHelp
            // 
            this.lblInvoiceHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvoiceHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInvoiceHelp.Text = "Invoice Help";
            this.lblInvoiceHelp.Name = "lblInvoiceHelp";
            this.lblInvoiceHelp.TabIndex = 129;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSupplier.Text = "Supplier";
            this.lblSupplier.Tag = "0";
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.TabIndex = 130;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.TabIndex = 131;
            this.cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbCustomer_SelectedIndexChanged);
            this.cmbCustomer.Leave += new System.EventHandler(this.cmbCustomer_SelectedIndexChanged);
            // 
            // lblEntryNo
            // 
            this.lblEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEntryNo.Text = "Entry No";
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.TabIndex = 132;
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.TabIndex = 133;
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDate.Text = "Date";
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 134;
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 135;
            // 
            // lblReturnEntryNo
            // 
            this.lblReturnEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReturnEntryNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReturnEntryNo.Text = "Return Entry No";
            this.lblReturnEntryNo.Tag = "0";
            this.lblReturnEntryNo.Name = "lblReturnEntryNo";
            this.lblReturnEntryNo.TabIndex = 136;
            // 
            // chkAutoCalculateTax
            // 
            this.chkAutoCalculateTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAutoCalculateTax.Text = "Auto Calculate Tax";
            this.chkAutoCalculateTax.Tag = "0";
            this.chkAutoCalculateTax.Name = "chkAutoCalculateTax";
            this.chkAutoCalculateTax.TabIndex = 137;
            // 
            // txtGstRate
            // 
            this.txtGstRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGstRate.Tag = "0";
            this.txtGstRate.Name = "txtGstRate";
            this.txtGstRate.TabIndex = 138;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.TabIndex = 139;
            // 
            // cmbInterState
            // 
            this.cmbInterState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInterState.Name = "cmbInterState";
            this.cmbInterState.TabIndex = 140;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.TabIndex = 141;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderNo.Text = "Order No";
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.TabIndex = 142;
            // 
            // btnOrderNo
            // 
            this.btnOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrderNo.Text = "Order No";
            this.btnOrderNo.Name = "btnOrderNo";
            this.btnOrderNo.TabIndex = 143;
            // 
            // label71
            // 
            this.label71.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label71.Name = "label71";
            this.label71.TabIndex = 144;
            // 
            // txtCustNo
            // 
            this.txtCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustNo.Name = "txtCustNo";
            this.txtCustNo.TabIndex = 145;
            // 
            // btnCustNo
            // 
            this.btnCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustNo.Text = "Cust No";
            this.btnCustNo.Name = "btnCustNo";
            this.btnCustNo.TabIndex = 146;
            // 
            // chkAuto
            // 
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Text = "Auto";
            this.chkAuto.Tag = "0";
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.TabIndex = 147;
            // 
            // btnEntryNo2
            // 
            this.btnEntryNo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEntryNo2.Text = "Entry No 2";
            this.btnEntryNo2.Name = "btnEntryNo2";
            this.btnEntryNo2.TabIndex = 148;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Expenses / Currencies / Returns";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.TabIndex = 149;
            // 
            // tabMain5
            // 
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.Controls.Add(this.tabMain9);
            this.tabMain5.Controls.Add(this.tableLayoutPanel5);
            this.tabMain5.Controls.Add(this.groupBox2);
            this.tabMain5.Controls.Add(this.lblParentEntryNo);
            this.tabMain5.Controls.Add(this.label68);
            this.tabMain5.Controls.Add(this.label70);
            this.tabMain5.RowCount = 6;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.Name = "tabMain5";
            this.tabMain5.TabIndex = 150;
            // 
            // tabMain9
            // 
            this.tabMain9.ColumnCount = 1;
            this.tabMain9.Controls.Add(this.tableLayoutPanel22);
            this.tabMain9.Controls.Add(this.panel2);
            this.tabMain9.Controls.Add(this.g9);
            this.tabMain9.Controls.Add(this.tableLayoutPanel19);
            this.tabMain9.RowCount = 4;
            // The OK buttons and the Edit/Clear/Remove/Excel buttons in rows of a button's height,
            // the expense lines' grid the rest (at 50% it showed no line).
            this.tabMain9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tabMain9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabMain9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain9.Name = "tabMain9";
            this.tabMain9.TabIndex = 151;
            // 
            // g9
            // 
            this.g9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g9.Name = "g9";
            this.g9.TabIndex = 152;
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.ColumnCount = 6;
            this.tableLayoutPanel19.Controls.Add(this.button9);
            this.tableLayoutPanel19.Controls.Add(this.button10);
            this.tableLayoutPanel19.Controls.Add(this.btnEdit9);
            this.tableLayoutPanel19.Controls.Add(this.btnClear9);
            this.tableLayoutPanel19.Controls.Add(this.btnRemove9);
            this.tableLayoutPanel19.Controls.Add(this.btnToExcel9);
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.TabIndex = 153;
            // 
            // button9
            // 
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button9.Name = "button9";
            this.button9.TabIndex = 154;
            // 
            // button10
            // 
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.Name = "button10";
            this.button10.TabIndex = 155;
            // 
            // btnEdit9
            // 
            this.btnEdit9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit9.Text = "Edit 9";
            this.btnEdit9.Name = "btnEdit9";
            this.btnEdit9.TabIndex = 156;
            // 
            // btnClear9
            // 
            this.btnClear9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear9.Text = "Clear 9";
            this.btnClear9.Name = "btnClear9";
            this.btnClear9.TabIndex = 157;
            // 
            // btnRemove9
            // 
            this.btnRemove9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove9.Text = "Remove 9";
            this.btnRemove9.Name = "btnRemove9";
            this.btnRemove9.TabIndex = 158;
            // 
            // btnToExcel9
            // 
            this.btnToExcel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToExcel9.Text = "To Excel 9";
            this.btnToExcel9.Name = "btnToExcel9";
            this.btnToExcel9.TabIndex = 159;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAdd9);
            this.panel2.Controls.Add(this.btnAddPlus9);
            this.panel2.Controls.Add(this.label173);
            this.panel2.Controls.Add(this.txtEntryNo92);
            this.panel2.Controls.Add(this.g92);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 160;
        }

        /// <summary>
        /// Controls txtCheque to tableLayoutPanel1: each placed in its panel, the panels in their tab pages.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // txtCheque
            // 
            this.txtCheque.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.TabIndex = 234;
            // 
            // cmbBranch
            // 
            this.cmbBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.TabIndex = 235;
            // 
            // lblParentEntryNo
            // 
            this.lblParentEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParentEntryNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblParentEntryNo.Text = "Parent Entry No";
            this.lblParentEntryNo.Name = "lblParentEntryNo";
            this.lblParentEntryNo.TabIndex = 236;
            // 
            // label68
            // 
            this.label68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label68.Name = "label68";
            this.label68.TabIndex = 237;
            // 
            // label70
            // 
            this.label70.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label70.Name = "label70";
            this.label70.TabIndex = 238;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tabMain6);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "[Sales]";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.TabIndex = 239;
            // 
            // tabMain6
            // 
            this.tabMain6.ColumnCount = 1;
            this.tabMain6.Controls.Add(this.tableLayoutPanel10);
            this.tabMain6.Controls.Add(this.tableLayoutPanel9);
            this.tabMain6.Controls.Add(this.panel1);
            this.tabMain6.Controls.Add(this.panel3);
            this.tabMain6.Controls.Add(this.tableLayoutPanel8);
            this.tabMain6.Controls.Add(this.label72);
            this.tabMain6.RowCount = 6;
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain6.Name = "tabMain6";
            this.tabMain6.TabIndex = 240;
            // 
            // label72
            // 
            this.label72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label72.Name = "label72";
            this.label72.TabIndex = 241;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 9;
            this.tableLayoutPanel8.Controls.Add(this.txtPaid6);
            this.tableLayoutPanel8.Controls.Add(this.button5);
            this.tableLayoutPanel8.Controls.Add(this.btnClear6);
            this.tableLayoutPanel8.Controls.Add(this.button7);
            this.tableLayoutPanel8.Controls.Add(this.label78);
            this.tableLayoutPanel8.Controls.Add(this.txtLessRs6);
            this.tableLayoutPanel8.Controls.Add(this.label79);
            this.tableLayoutPanel8.Controls.Add(this.btnEdit6);
            this.tableLayoutPanel8.Controls.Add(this.btnRemove6);
            this.tableLayoutPanel8.Controls.Add(this.lblOsBalance6);
            this.tableLayoutPanel8.Controls.Add(this.btnPrintW6);
            this.tableLayoutPanel8.Controls.Add(this.label74);
            this.tableLayoutPanel8.Controls.Add(this.label81);
            this.tableLayoutPanel8.Controls.Add(this.lblSave6);
            this.tableLayoutPanel8.Controls.Add(this.lblGrandTotal6);
            this.tableLayoutPanel8.Controls.Add(this.button4);
            this.tableLayoutPanel8.Controls.Add(this.button12);
            this.tableLayoutPanel8.Controls.Add(this.btnAdd6);
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.TabIndex = 242;
            // 
            // txtPaid6
            // 
            this.txtPaid6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPaid6.Name = "txtPaid6";
            this.txtPaid6.TabIndex = 243;
            // 
            // button5
            // 
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.Name = "button5";
            this.button5.TabIndex = 244;
            // 
            // btnClear6
            // 
            this.btnClear6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear6.Text = "Clear 6";
            this.btnClear6.Name = "btnClear6";
            this.btnClear6.TabIndex = 245;
            // 
            // button7
            // 
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button7.Name = "button7";
            this.button7.TabIndex = 246;
            // 
            // label78
            // 
            this.label78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label78.Name = "label78";
            this.label78.TabIndex = 247;
            // 
            // txtLessRs6
            // 
            this.txtLessRs6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs6.Name = "txtLessRs6";
            this.txtLessRs6.TabIndex = 248;
            // 
            // label79
            // 
            this.label79.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label79.Name = "label79";
            this.label79.TabIndex = 249;
            // 
            // btnEdit6
            // 
            this.btnEdit6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit6.Text = "Edit 6";
            this.btnEdit6.Name = "btnEdit6";
            this.btnEdit6.TabIndex = 250;
            // 
            // btnRemove6
            // 
            this.btnRemove6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove6.Text = "Remove 6";
            this.btnRemove6.Name = "btnRemove6";
            this.btnRemove6.TabIndex = 251;
            // 
            // lblOsBalance6
            // 
            this.lblOsBalance6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOsBalance6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOsBalance6.Text = "Os Balance 6";
            this.lblOsBalance6.Name = "lblOsBalance6";
            this.lblOsBalance6.TabIndex = 252;
            // 
            // btnPrintW6
            // 
            this.btnPrintW6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintW6.Text = "Print W6";
            this.btnPrintW6.Name = "btnPrintW6";
            this.btnPrintW6.TabIndex = 253;
            // 
            // label74
            // 
            this.label74.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label74.Name = "label74";
            this.label74.TabIndex = 254;
            // 
            // label81
            // 
            this.label81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label81.Name = "label81";
            this.label81.TabIndex = 255;
            // 
            // lblSave6
            // 
            this.lblSave6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSave6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSave6.Text = "Save 6";
            this.lblSave6.Name = "lblSave6";
            this.lblSave6.TabIndex = 256;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 10;
            this.tableLayoutPanel9.Controls.Add(this.label93);
            this.tableLayoutPanel9.Controls.Add(this.txtRt6);
            this.tableLayoutPanel9.Controls.Add(this.cmbIt6);
            this.tableLayoutPanel9.Controls.Add(this.label101);
            this.tableLayoutPanel9.Controls.Add(this.label102);
            this.tableLayoutPanel9.Controls.Add(this.txtIc6);
            this.tableLayoutPanel9.Controls.Add(this.label104);
            this.tableLayoutPanel9.Controls.Add(this.label106);
            this.tableLayoutPanel9.Controls.Add(this.txtQy60);
            this.tableLayoutPanel9.Controls.Add(this.txtAm6);
            this.tableLayoutPanel9.Controls.Add(this.cmdPlus6);
            this.tableLayoutPanel9.Controls.Add(this.label118);
            this.tableLayoutPanel9.Controls.Add(this.label90);
            this.tableLayoutPanel9.Controls.Add(this.label91);
            this.tableLayoutPanel9.Controls.Add(this.label92);
            this.tableLayoutPanel9.Controls.Add(this.label94);
            this.tableLayoutPanel9.Controls.Add(this.cmbCustomer62);
            this.tableLayoutPanel9.Controls.Add(this.txtCustNo62);
            this.tableLayoutPanel9.Controls.Add(this.txtSl6);
            this.tableLayoutPanel9.Controls.Add(this.txtQy6L);
            this.tableLayoutPanel9.Controls.Add(this.txtQy6);
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.TabIndex = 257;
            // 
            // label93
            // 
            this.label93.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label93.Name = "label93";
            this.label93.TabIndex = 258;
            // 
            // txtRt6
            // 
            this.txtRt6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRt6.Name = "txtRt6";
            this.txtRt6.TabIndex = 259;
            // 
            // cmbIt6
            // 
            this.cmbIt6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIt6.Name = "cmbIt6";
            this.cmbIt6.TabIndex = 260;
            // 
            // label101
            // 
            this.label101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label101.Name = "label101";
            this.label101.TabIndex = 261;
            // 
            // label102
            // 
            this.label102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label102.Name = "label102";
            this.label102.TabIndex = 262;
            // 
            // txtIc6
            // 
            this.txtIc6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIc6.Name = "txtIc6";
            this.txtIc6.TabIndex = 263;
            // 
            // label104
            // 
            this.label104.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label104.Name = "label104";
            this.label104.TabIndex = 264;
            // 
            // label106
            // 
            this.label106.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label106.Name = "label106";
            this.label106.TabIndex = 265;
            // 
            // txtQy60
            // 
            this.txtQy60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy60.Name = "txtQy60";
            this.txtQy60.TabIndex = 266;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.g6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 267;
            // 
            // g6
            // 
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g6.AllowUserToAddRows = false;
            this.g6.Name = "g6";
            this.g6.TabIndex = 268;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.g62);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 269;
            // 
            // g62
            // 
            this.g62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g62.AllowUserToAddRows = false;
            this.g62.Name = "g62";
            this.g62.TabIndex = 270;
            // 
            // txtAm6
            // 
            this.txtAm6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAm6.Name = "txtAm6";
            this.txtAm6.TabIndex = 271;
            // 
            // cmdPlus6
            // 
            this.cmdPlus6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPlus6.Name = "cmdPlus6";
            this.cmdPlus6.TabIndex = 272;
            // 
            // label118
            // 
            this.label118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label118.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label118.Name = "label118";
            this.label118.TabIndex = 273;
            // 
            // label90
            // 
            this.label90.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label90.Name = "label90";
            this.label90.TabIndex = 274;
            // 
            // label91
            // 
            this.label91.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label91.Name = "label91";
            this.label91.TabIndex = 275;
            // 
            // label92
            // 
            this.label92.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label92.Name = "label92";
            this.label92.TabIndex = 276;
            // 
            // label94
            // 
            this.label94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label94.Name = "label94";
            this.label94.TabIndex = 277;
            // 
            // cmbCustomer62
            // 
            this.cmbCustomer62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCustomer62.Name = "cmbCustomer62";
            this.cmbCustomer62.TabIndex = 278;
            // 
            // txtCustNo62
            // 
            this.txtCustNo62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustNo62.Name = "txtCustNo62";
            this.txtCustNo62.TabIndex = 279;
            // 
            // txtSl6
            // 
            this.txtSl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl6.Name = "txtSl6";
            this.txtSl6.TabIndex = 280;
            // 
            // txtQy6L
            // 
            this.txtQy6L.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy6L.Name = "txtQy6L";
            this.txtQy6L.TabIndex = 281;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 10;
            this.tableLayoutPanel10.Controls.Add(this.dtpDate6);
            this.tableLayoutPanel10.Controls.Add(this.label126);
            this.tableLayoutPanel10.Controls.Add(this.cmbCustomer6);
            this.tableLayoutPanel10.Controls.Add(this.label127);
            this.tableLayoutPanel10.Controls.Add(this.txtEntryNo6);
            this.tableLayoutPanel10.Controls.Add(this.label128);
            this.tableLayoutPanel10.Controls.Add(this.btnEntryNo6);
            this.tableLayoutPanel10.Controls.Add(this.label132);
            this.tableLayoutPanel10.Controls.Add(this.txtCustNo6);
            this.tableLayoutPanel10.Controls.Add(this.chkAuto6);
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.TabIndex = 282;
            // 
            // dtpDate6
            // 
            this.dtpDate6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate6.Name = "dtpDate6";
            this.dtpDate6.TabIndex = 283;
            // 
            // label126
            // 
            this.label126.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label126.Name = "label126";
            this.label126.TabIndex = 284;
            // 
            // cmbCustomer6
            // 
            this.cmbCustomer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCustomer6.Name = "cmbCustomer6";
            this.cmbCustomer6.TabIndex = 285;
            // 
            // label127
            // 
            this.label127.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label127.Name = "label127";
            this.label127.TabIndex = 286;
            // 
            // txtEntryNo6
            // 
            this.txtEntryNo6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo6.Name = "txtEntryNo6";
            this.txtEntryNo6.TabIndex = 287;
            // 
            // label128
            // 
            this.label128.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label128.Name = "label128";
            this.label128.TabIndex = 288;
            // 
            // btnEntryNo6
            // 
            this.btnEntryNo6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEntryNo6.Text = "Entry No 6";
            this.btnEntryNo6.Name = "btnEntryNo6";
            this.btnEntryNo6.TabIndex = 289;
            // 
            // label132
            // 
            this.label132.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label132.Name = "label132";
            this.label132.TabIndex = 290;
            // 
            // txtCustNo6
            // 
            this.txtCustNo6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustNo6.Name = "txtCustNo6";
            this.txtCustNo6.TabIndex = 291;
            // 
            // chkAuto6
            // 
            this.chkAuto6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto6.Text = "Auto 6";
            this.chkAuto6.Name = "chkAuto6";
            this.chkAuto6.TabIndex = 292;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tabMain4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Search / Change Invoice No";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.TabIndex = 293;
            // 
            // tabMain4
            // 
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.Controls.Add(this.tableLayoutPanel1);
            this.tabMain4.Controls.Add(this.g41);
            this.tabMain4.Controls.Add(this.lblTotal4);
            this.tabMain4.Controls.Add(this.g42);
            this.tabMain4.RowCount = 4;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.TabIndex = 294;
            // 
            // g42
            // 
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.AllowUserToAddRows = false;
            this.g42.Name = "g42";
            this.g42.TabIndex = 295;
            // 
            // g41
            // 
            this.g41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g41.AllowUserToAddRows = false;
            this.g41.Name = "g41";
            this.g41.TabIndex = 296;
            this.g41.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g41_CellClick);
            // 
            // tableLayoutPanel1
            // 
            // Eight columns sharing the tab's width (supplier, from, to, search, existing and new
            // invoice numbers, Change Inv No over the last two), in two rows of a caption and its box,
            // so that Change Inv No stays on the screen.
            this.tableLayoutPanel1.ColumnCount = 8;
            foreach (float w in new float[] { 20F, 12F, 12F, 12F, 12F, 12F, 11F, 9F })
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, w));
            this.tableLayoutPanel1.Controls.Add(this.label17, 4, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 297;
        }

        /// <summary>
        /// Controls lblDmw3 to tabAcSettings: each placed in its panel, the panels in their tab pages.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // lblDmw3
            // 
            this.lblDmw3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmw3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDmw3.Text = "Dmw 3";
            this.lblDmw3.Name = "lblDmw3";
            this.lblDmw3.TabIndex = 362;
            // 
            // lblItemName3
            // 
            this.lblItemName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItemName3.Text = "Item Name 3";
            this.lblItemName3.Name = "lblItemName3";
            this.lblItemName3.TabIndex = 363;
            // 
            // label42
            // 
            this.label42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label42.Name = "label42";
            this.label42.TabIndex = 364;
            // 
            // lblRtw3
            // 
            this.lblRtw3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRtw3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRtw3.Text = "Rtw 3";
            this.lblRtw3.Name = "lblRtw3";
            this.lblRtw3.TabIndex = 365;
            // 
            // lblTx3
            // 
            this.lblTx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTx3.Text = "Tx 3";
            this.lblTx3.Name = "lblTx3";
            this.lblTx3.TabIndex = 366;
            // 
            // lblTxW3
            // 
            this.lblTxW3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTxW3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTxW3.Text = "Tx W3";
            this.lblTxW3.Name = "lblTxW3";
            this.lblTxW3.TabIndex = 367;
            // 
            // label49
            // 
            this.label49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label49.Name = "label49";
            this.label49.TabIndex = 368;
            // 
            // lblAmW3
            // 
            this.lblAmW3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmW3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmW3.Text = "Am W3";
            this.lblAmW3.Name = "lblAmW3";
            this.lblAmW3.TabIndex = 369;
            // 
            // label55
            // 
            this.label55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label55.Name = "label55";
            this.label55.TabIndex = 370;
            // 
            // lblUpdaleHelp
            // 
            this.lblUpdaleHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdaleHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdaleHelp.Text = "Updale Help";
            this.lblUpdaleHelp.Name = "lblUpdaleHelp";
            this.lblUpdaleHelp.TabIndex = 371;
            // 
            // label57
            // 
            this.label57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label57.Name = "label57";
            this.label57.TabIndex = 372;
            // 
            // lblMrp3
            // 
            this.lblMrp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMrp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMrp3.Text = "Mrp 3";
            this.lblMrp3.Name = "lblMrp3";
            this.lblMrp3.TabIndex = 373;
            // 
            // lblDmr3
            // 
            this.lblDmr3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmr3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDmr3.Text = "Dmr 3";
            this.lblDmr3.Name = "lblDmr3";
            this.lblDmr3.TabIndex = 374;
            // 
            // lblRtr3
            // 
            this.lblRtr3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRtr3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRtr3.Text = "Rtr 3";
            this.lblRtr3.Name = "lblRtr3";
            this.lblRtr3.TabIndex = 375;
            // 
            // lblTxR3
            // 
            this.lblTxR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTxR3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTxR3.Text = "Tx R3";
            this.lblTxR3.Name = "lblTxR3";
            this.lblTxR3.TabIndex = 376;
            // 
            // lblAmR3
            // 
            this.lblAmR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmR3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmR3.Text = "Am R3";
            this.lblAmR3.Name = "lblAmR3";
            this.lblAmR3.TabIndex = 377;
            // 
            // gpbControlPanel2
            // 
            this.gpbControlPanel2.Controls.Add(this.btnShowList);
            this.gpbControlPanel2.Controls.Add(this.lblHelp2);
            this.gpbControlPanel2.Controls.Add(this.lblDetails);
            this.gpbControlPanel2.Controls.Add(this.chkDesignRemove);
            this.gpbControlPanel2.Controls.Add(this.btnClose2);
            this.gpbControlPanel2.Controls.Add(this.btnDesign);
            this.gpbControlPanel2.Controls.Add(this.btnDesignSubmit);
            this.gpbControlPanel2.Controls.Add(this.txtPurchaseFile);
            this.gpbControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel2.Name = "gpbControlPanel2";
            this.gpbControlPanel2.TabIndex = 378;
            // 
            // btnShowList
            // 
            this.btnShowList.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnShowList.Text = "Show List";
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.TabIndex = 379;
            // 
            // lblHelp2
            // 
            this.lblHelp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHelp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHelp2.Text = "Help 2";
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.TabIndex = 380;
            // 
            // lblDetails
            // 
            this.lblDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetails.Text = "Details";
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.TabIndex = 381;
            // 
            // chkDesignRemove
            // 
            this.chkDesignRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDesignRemove.Text = "Design Remove";
            this.chkDesignRemove.Name = "chkDesignRemove";
            this.chkDesignRemove.TabIndex = 382;
            // 
            // btnClose2
            // 
            this.btnClose2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClose2.Text = "Close 2";
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.TabIndex = 383;
            // 
            // btnDesign
            // 
            this.btnDesign.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDesign.Text = "Design";
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.TabIndex = 384;
            // 
            // btnDesignSubmit
            // 
            this.btnDesignSubmit.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDesignSubmit.Text = "Design Submit";
            this.btnDesignSubmit.Name = "btnDesignSubmit";
            this.btnDesignSubmit.TabIndex = 385;
            // 
            // lblError7
            // 
            this.lblError7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblError7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblError7.Text = "Error 7";
            this.lblError7.Name = "lblError7";
            this.lblError7.TabIndex = 386;
            // 
            // lblLogOn
            // 
            this.lblLogOn.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLogOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLogOn.Text = "Log On";
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.TabIndex = 387;
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHelp.Text = "Help";
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.TabIndex = 388;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "[Original Bill]";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.TabIndex = 389;
            // 
            // tabMain2
            // 
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.Controls.Add(this.tabOriginalBill);
            this.tabMain2.Controls.Add(this.tabAcSettings);
            this.tabMain2.Controls.Add(this.tabOrphan);
            this.tabMain2.Controls.Add(this.tableLayoutPanel3);
            this.tabMain2.RowCount = 4;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.TabIndex = 390;
            // 
            // tabOriginalBill
            // 
            this.tabOriginalBill.ColumnCount = 4;
            this.tabOriginalBill.Controls.Add(this.lblAcName3);
            this.tabOriginalBill.Controls.Add(this.label40);
            this.tabOriginalBill.Controls.Add(this.lblGrand);
            this.tabOriginalBill.Controls.Add(this.lblExp1);
            this.tabOriginalBill.Controls.Add(this.lblInvNo);
            this.tabOriginalBill.Controls.Add(this.lblAcName4);
            this.tabOriginalBill.Controls.Add(this.lblExp2);
            this.tabOriginalBill.Controls.Add(this.label2);
            this.tabOriginalBill.Controls.Add(this.lblCd);
            this.tabOriginalBill.Controls.Add(this.label43);
            this.tabOriginalBill.Controls.Add(this.lblNet);
            this.tabOriginalBill.Controls.Add(this.label45);
            this.tabOriginalBill.Controls.Add(this.lblReceived2);
            this.tabOriginalBill.Controls.Add(this.label47);
            this.tabOriginalBill.Controls.Add(this.lblBal);
            this.tabOriginalBill.Controls.Add(this.label38);
            this.tabOriginalBill.Controls.Add(this.lblModifiedBy);
            this.tabOriginalBill.RowCount = 5;
            this.tabOriginalBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOriginalBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOriginalBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOriginalBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOriginalBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOriginalBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOriginalBill.Name = "tabOriginalBill";
            this.tabOriginalBill.TabIndex = 391;
            // 
            // lblAcName3
            // 
            this.lblAcName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcName3.Text = "Ac Name 3";
            this.lblAcName3.Name = "lblAcName3";
            this.lblAcName3.TabIndex = 392;
            // 
            // label40
            // 
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label40.Name = "label40";
            this.label40.TabIndex = 393;
            // 
            // lblGrand
            // 
            this.lblGrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrand.Text = "Grand";
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.TabIndex = 394;
            // 
            // lblExp1
            // 
            this.lblExp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExp1.Text = "Exp 1";
            this.lblExp1.Name = "lblExp1";
            this.lblExp1.TabIndex = 395;
            // 
            // lblInvNo
            // 
            this.lblInvNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInvNo.Text = "Inv No";
            this.lblInvNo.Name = "lblInvNo";
            this.lblInvNo.TabIndex = 396;
            // 
            // lblAcName4
            // 
            this.lblAcName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcName4.Text = "Ac Name 4";
            this.lblAcName4.Name = "lblAcName4";
            this.lblAcName4.TabIndex = 397;
            // 
            // lblExp2
            // 
            this.lblExp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExp2.Text = "Exp 2";
            this.lblExp2.Name = "lblExp2";
            this.lblExp2.TabIndex = 398;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Name = "label2";
            this.label2.TabIndex = 399;
            // 
            // lblCd
            // 
            this.lblCd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCd.Text = "Cd";
            this.lblCd.Name = "lblCd";
            this.lblCd.TabIndex = 400;
            // 
            // label43
            // 
            this.label43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label43.Name = "label43";
            this.label43.TabIndex = 401;
            // 
            // lblNet
            // 
            this.lblNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNet.Text = "Net";
            this.lblNet.Name = "lblNet";
            this.lblNet.TabIndex = 402;
            // 
            // label45
            // 
            this.label45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label45.Name = "label45";
            this.label45.TabIndex = 403;
            // 
            // lblReceived2
            // 
            this.lblReceived2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceived2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReceived2.Text = "Received 2";
            this.lblReceived2.Name = "lblReceived2";
            this.lblReceived2.TabIndex = 404;
            // 
            // label47
            // 
            this.label47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label47.Name = "label47";
            this.label47.TabIndex = 405;
            // 
            // lblBal
            // 
            this.lblBal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBal.Text = "Bal";
            this.lblBal.Name = "lblBal";
            this.lblBal.TabIndex = 406;
            // 
            // label38
            // 
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label38.Name = "label38";
            this.label38.TabIndex = 407;
            // 
            // lblModifiedBy
            // 
            this.lblModifiedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModifiedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModifiedBy.Text = "Modified By";
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.TabIndex = 408;
            // 
            // tabAcSettings
            // 
            this.tabAcSettings.ColumnCount = 4;
            this.tabAcSettings.Controls.Add(this.label15);
            this.tabAcSettings.Controls.Add(this.label7);
            this.tabAcSettings.Controls.Add(this.label20);
            this.tabAcSettings.Controls.Add(this.label21);
            this.tabAcSettings.Controls.Add(this.lblReload2);
            this.tabAcSettings.Controls.Add(this.label33);
            this.tabAcSettings.Controls.Add(this.lblAcName);
            this.tabAcSettings.Controls.Add(this.lblAcName2);
            this.tabAcSettings.Controls.Add(this.linkLabel8);
            this.tabAcSettings.Controls.Add(this.label29);
            this.tabAcSettings.Controls.Add(this.label34);
            this.tabAcSettings.Controls.Add(this.linkLabel7);
            this.tabAcSettings.Controls.Add(this.linkLabel9);
            this.tabAcSettings.Controls.Add(this.label36);
            this.tabAcSettings.Controls.Add(this.lblReload1);
            this.tabAcSettings.Controls.Add(this.lblExpFrmParty);
            this.tabAcSettings.Controls.Add(this.lblAcDescription1);
            this.tabAcSettings.Controls.Add(this.label24);
            this.tabAcSettings.Controls.Add(this.lblAcName03);
            this.tabAcSettings.Controls.Add(this.label27);
            this.tabAcSettings.RowCount = 5;
            this.tabAcSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabAcSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabAcSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabAcSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabAcSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabAcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAcSettings.Name = "tabAcSettings";
            this.tabAcSettings.TabIndex = 409;
        }

        /// <summary>
        /// Controls label15 to label63: each placed in its panel, the panels in their tab pages.
        /// </summary>
        private void InitializeComponentPart8()
        {
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label15.Name = "label15";
            this.label15.TabIndex = 410;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Name = "label7";
            this.label7.TabIndex = 411;
            // 
            // label20
            // 
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.Name = "label20";
            this.label20.TabIndex = 412;
            // 
            // label21
            // 
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label21.Name = "label21";
            this.label21.TabIndex = 413;
            // 
            // lblReload2
            // 
            this.lblReload2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReload2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReload2.Text = "Reload 2";
            this.lblReload2.Name = "lblReload2";
            this.lblReload2.TabIndex = 414;
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label33.Name = "label33";
            this.label33.TabIndex = 415;
            // 
            // lblAcName
            // 
            this.lblAcName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcName.Text = "Ac Name";
            this.lblAcName.Name = "lblAcName";
            this.lblAcName.TabIndex = 416;
            // 
            // lblAcName2
            // 
            this.lblAcName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcName2.Text = "Ac Name 2";
            this.lblAcName2.Name = "lblAcName2";
            this.lblAcName2.TabIndex = 417;
            // 
            // linkLabel8
            // 
            this.linkLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.TabIndex = 418;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label29.Name = "label29";
            this.label29.TabIndex = 419;
            // 
            // label34
            // 
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label34.Name = "label34";
            this.label34.TabIndex = 420;
            // 
            // linkLabel7
            // 
            this.linkLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.TabIndex = 421;
            // 
            // linkLabel9
            // 
            this.linkLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel9.Name = "linkLabel9";
            this.linkLabel9.TabIndex = 422;
            // 
            // label36
            // 
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label36.Name = "label36";
            this.label36.TabIndex = 423;
            // 
            // lblReload1
            // 
            this.lblReload1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReload1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReload1.Text = "Reload 1";
            this.lblReload1.Name = "lblReload1";
            this.lblReload1.TabIndex = 424;
            // 
            // lblExpFrmParty
            // 
            this.lblExpFrmParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpFrmParty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExpFrmParty.Text = "Exp Frm Party";
            this.lblExpFrmParty.Name = "lblExpFrmParty";
            this.lblExpFrmParty.TabIndex = 425;
            // 
            // lblAcDescription1
            // 
            this.lblAcDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcDescription1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcDescription1.Text = "Ac Description 1";
            this.lblAcDescription1.Name = "lblAcDescription1";
            this.lblAcDescription1.TabIndex = 426;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label24.Name = "label24";
            this.label24.TabIndex = 427;
            // 
            // lblAcName03
            // 
            this.lblAcName03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcName03.Text = "Ac Name 03";
            this.lblAcName03.Name = "lblAcName03";
            this.lblAcName03.TabIndex = 428;
            // 
            // label27
            // 
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.Name = "label27";
            this.label27.TabIndex = 429;
            // 
            // tabOrphan
            // 
            this.tabOrphan.ColumnCount = 4;
            this.tabOrphan.Controls.Add(this.cmbPayementMode);
            this.tabOrphan.Controls.Add(this.btnRemove4);
            this.tabOrphan.Controls.Add(this.g04);
            this.tabOrphan.Controls.Add(this.lblSL4);
            this.tabOrphan.Controls.Add(this.lblEntryNo4);
            this.tabOrphan.Controls.Add(this.lblEntryNo42);
            this.tabOrphan.Controls.Add(this.lblHelp4);
            this.tabOrphan.Controls.Add(this.lblOrphan);
            this.tabOrphan.Controls.Add(this.lblDetails4);
            this.tabOrphan.Controls.Add(this.btnOrphanEntries);
            this.tabOrphan.Controls.Add(this.button1);
            this.tabOrphan.RowCount = 3;
            this.tabOrphan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOrphan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOrphan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabOrphan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrphan.Name = "tabOrphan";
            this.tabOrphan.TabIndex = 430;
            // 
            // cmbPayementMode
            // 
            this.cmbPayementMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPayementMode.Name = "cmbPayementMode";
            this.cmbPayementMode.TabIndex = 431;
            // 
            // btnRemove4
            // 
            this.btnRemove4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove4.Text = "Remove 4";
            this.btnRemove4.Name = "btnRemove4";
            this.btnRemove4.TabIndex = 432;
            // 
            // g04
            // 
            this.g04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g04.AllowUserToAddRows = false;
            this.g04.Name = "g04";
            this.g04.TabIndex = 433;
            // 
            // lblSL4
            // 
            this.lblSL4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSL4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSL4.Text = "SL4";
            this.lblSL4.Name = "lblSL4";
            this.lblSL4.TabIndex = 434;
            // 
            // lblEntryNo4
            // 
            this.lblEntryNo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEntryNo4.Text = "Entry No 4";
            this.lblEntryNo4.Name = "lblEntryNo4";
            this.lblEntryNo4.TabIndex = 435;
            // 
            // lblEntryNo42
            // 
            this.lblEntryNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEntryNo42.Text = "Entry No 42";
            this.lblEntryNo42.Name = "lblEntryNo42";
            this.lblEntryNo42.TabIndex = 436;
            // 
            // lblHelp4
            // 
            this.lblHelp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHelp4.Text = "Help 4";
            this.lblHelp4.Name = "lblHelp4";
            this.lblHelp4.TabIndex = 437;
            // 
            // lblOrphan
            // 
            this.lblOrphan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrphan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrphan.Text = "Orphan";
            this.lblOrphan.Name = "lblOrphan";
            this.lblOrphan.TabIndex = 438;
            // 
            // lblDetails4
            // 
            this.lblDetails4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetails4.Text = "Details 4";
            this.lblDetails4.Name = "lblDetails4";
            this.lblDetails4.TabIndex = 439;
            // 
            // btnOrphanEntries
            // 
            this.btnOrphanEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrphanEntries.Text = "Orphan Entries";
            this.btnOrphanEntries.Name = "btnOrphanEntries";
            this.btnOrphanEntries.TabIndex = 440;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Name = "button1";
            this.button1.TabIndex = 441;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.Controls.Add(this.lblPurchaseMrpInPunit);
            this.tableLayoutPanel3.Controls.Add(this.lblUpdateSaleRate);
            this.tableLayoutPanel3.Controls.Add(this.label48);
            this.tableLayoutPanel3.Controls.Add(this.label50);
            this.tableLayoutPanel3.Controls.Add(this.label51);
            this.tableLayoutPanel3.Controls.Add(this.label52);
            this.tableLayoutPanel3.Controls.Add(this.label53);
            this.tableLayoutPanel3.Controls.Add(this.label54);
            this.tableLayoutPanel3.Controls.Add(this.label56);
            this.tableLayoutPanel3.Controls.Add(this.lblUpdateSaleRate2);
            this.tableLayoutPanel3.Controls.Add(this.lblPurchaseMrpInPunit2);
            this.tableLayoutPanel3.Controls.Add(this.label60);
            this.tableLayoutPanel3.Controls.Add(this.lblChangeSalesRate3);
            this.tableLayoutPanel3.Controls.Add(this.lblChangeSalesRate4);
            this.tableLayoutPanel3.Controls.Add(this.label63);
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 442;
            // 
            // lblPurchaseMrpInPunit
            // 
            this.lblPurchaseMrpInPunit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPurchaseMrpInPunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPurchaseMrpInPunit.Text = "Purchase Mrp In Punit";
            this.lblPurchaseMrpInPunit.Tag = "0";
            this.lblPurchaseMrpInPunit.Name = "lblPurchaseMrpInPunit";
            this.lblPurchaseMrpInPunit.TabIndex = 443;
            // 
            // lblUpdateSaleRate
            // 
            this.lblUpdateSaleRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdateSaleRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdateSaleRate.Text = "Update Sale Rate";
            this.lblUpdateSaleRate.Tag = "0";
            this.lblUpdateSaleRate.Name = "lblUpdateSaleRate";
            this.lblUpdateSaleRate.TabIndex = 444;
            // 
            // label48
            // 
            this.label48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label48.Name = "label48";
            this.label48.TabIndex = 445;
            // 
            // label50
            // 
            this.label50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label50.Name = "label50";
            this.label50.TabIndex = 446;
            // 
            // label51
            // 
            this.label51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label51.Name = "label51";
            this.label51.TabIndex = 447;
            // 
            // label52
            // 
            this.label52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label52.Name = "label52";
            this.label52.TabIndex = 448;
            // 
            // label53
            // 
            this.label53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label53.Name = "label53";
            this.label53.TabIndex = 449;
            // 
            // label54
            // 
            this.label54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label54.Name = "label54";
            this.label54.TabIndex = 450;
            // 
            // label56
            // 
            this.label56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label56.Name = "label56";
            this.label56.TabIndex = 451;
            // 
            // lblUpdateSaleRate2
            // 
            this.lblUpdateSaleRate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdateSaleRate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdateSaleRate2.Text = "Update Sale Rate 2";
            this.lblUpdateSaleRate2.Name = "lblUpdateSaleRate2";
            this.lblUpdateSaleRate2.TabIndex = 452;
            // 
            // lblPurchaseMrpInPunit2
            // 
            this.lblPurchaseMrpInPunit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPurchaseMrpInPunit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPurchaseMrpInPunit2.Text = "Purchase Mrp In Punit 2";
            this.lblPurchaseMrpInPunit2.Name = "lblPurchaseMrpInPunit2";
            this.lblPurchaseMrpInPunit2.TabIndex = 453;
            // 
            // label60
            // 
            this.label60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label60.Name = "label60";
            this.label60.TabIndex = 454;
            // 
            // lblChangeSalesRate3
            // 
            this.lblChangeSalesRate3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChangeSalesRate3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChangeSalesRate3.Text = "Change Sales Rate 3";
            this.lblChangeSalesRate3.Name = "lblChangeSalesRate3";
            this.lblChangeSalesRate3.TabIndex = 455;
            // 
            // lblChangeSalesRate4
            // 
            this.lblChangeSalesRate4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChangeSalesRate4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChangeSalesRate4.Text = "Change Sales Rate 4";
            this.lblChangeSalesRate4.Name = "lblChangeSalesRate4";
            this.lblChangeSalesRate4.TabIndex = 456;
            // 
            // label63
            // 
            this.label63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label63.Name = "label63";
            this.label63.TabIndex = 457;
            // 
            // Purchases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 618);
            this.Controls.Add(this.tabControl);
            this.KeyPreview = true;
            this.Name = "Purchases";
            this.Text = "Purchases";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.Shown += new System.EventHandler(this.Purchases_Shown);
            // 
            // the screen laid out to be used at 1280x1024: the bottom strip fills its row, its four
            // rows share its height and its buttons take their cells' full height (Mono draws no
            // text on a button lower than its font needs); the top strip's columns share its width
            // 
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tabBottom.RowCount = 4;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // its columns of one width (the narrow ones cut Remove, Close and the return's Add to two letters)
            this.tabBottom.ColumnStyles.Clear();
            for (int i = 0; i < this.tabBottom.ColumnCount; i++)
            {
                this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            }
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(0);
            this.btnSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnReturnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnPdfPrintR.Margin = new System.Windows.Forms.Padding(0);
            this.btnDosPrintR.Margin = new System.Windows.Forms.Padding(0);
            this.tabTop.Margin = new System.Windows.Forms.Padding(0);
            for (int i = 0; i < this.tabTop.ColumnCount; i++)
            {
                this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            }
            // the lines are typed in the boxes above the grid (a row clicked comes into them), as
            // in the purchase order's grid, not in the grid's cells
            this.g1.ReadOnly = true;
            this.g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            // a line's boxes in the order it is typed: Enter in the code box goes to the quantity,
            // Enter in the others to the next, Enter in the rate closes the line (numbered above
            // every other control of the strip, as a label of the same number is taken first and
            // passed over with the box)
            this.txtSl.TabIndex = 1001;
            this.txtIc.TabIndex = 1002;
            this.txtQy.TabIndex = 1003;
            this.txtBh.TabIndex = 1004;
            this.txtEy.TabIndex = 1005;
            this.txtRt.TabIndex = 1006;
            this.txtTx.TabIndex = 1007;
            this.txtFr.TabIndex = 1008;
            this.txtDr.TabIndex = 1009;
            this.txtMrp.TabIndex = 1010;
            this.txtIt.TabIndex = 1011;
            this.txtUt.TabIndex = 1012;
            this.txtAm.TabIndex = 1013;
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabBottom.ResumeLayout(false);
            this.tabMiddle.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.tabTop.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabMain5.ResumeLayout(false);
            this.tabMain9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g9)).EndInit();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g92)).EndInit();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabMain6.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g6)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g62)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabMain4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g41)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabMain7.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gpbControlPanel2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabMain2.ResumeLayout(false);
            this.tabOriginalBill.ResumeLayout(false);
            this.tabAcSettings.ResumeLayout(false);
            this.tabOrphan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g04)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            // the form's own layout, suspended in InitializeComponent (left suspended, the tab
            // control kept its designed 968x618 in a maximised window)
            this.ResumeLayout(false);
        }

    }
}
