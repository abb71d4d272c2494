/*
 * Builds the sales form's table layouts in code, placing each control in a column and row cell and
 * wiring some click, key and focus handlers.
 */
namespace Welsaren
{
    public partial class RetailSales : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            // tabBottom: totals, payment and the bill buttons; panel3: the bill date
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.dtpSalesDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpSalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSalesDate.CustomFormat = "dd/MM/yyyy";
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Margin = new System.Windows.Forms.Padding(0);
            this.tabTop.RowCount = 9;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));

            // the top strip's boxes fill their cells; the labels' texts until Load sets them
            this.txtOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrderNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblStamped.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStamped.Margin = new System.Windows.Forms.Padding(1);
            this.lblStamped.Text = "Cust Order No";
            this.txtVehicleNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVehicleNo.Margin = new System.Windows.Forms.Padding(1);
            this.cmbUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnit.Margin = new System.Windows.Forms.Padding(1);
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Margin = new System.Windows.Forms.Padding(1);
            this.lblDate.Text = "Date";
            this.lblUnitType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitType.Margin = new System.Windows.Forms.Padding(1);
            this.lblUnitType.Text = "Unit";
            this.lblOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblOrderNo.Text = "Order No";
            this.lblRateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRateType.Margin = new System.Windows.Forms.Padding(1);
            this.lblRateType.Text = "Rate";
            this.lblCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblCustNo.Text = "Cust No";
            this.txtCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustNo.Margin = new System.Windows.Forms.Padding(1);
            this.txtLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLetter.Margin = new System.Windows.Forms.Padding(1);
            this.lblLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLetter.Margin = new System.Windows.Forms.Padding(1);
            this.lblLetter.Text = "Letter";
            this.lblDeliveryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveryNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblDeliveryNo.Text = "Delivery No";
            this.txtDeliveryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeliveryNo.Margin = new System.Windows.Forms.Padding(1);
            this.cmbSaleTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSaleTo.Margin = new System.Windows.Forms.Padding(1);
            this.lblSaleTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaleTo.Margin = new System.Windows.Forms.Padding(1);
            this.lblSaleTo.Text = "Sale To";
            this.lblMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobile.Margin = new System.Windows.Forms.Padding(1);
            this.lblMobile.Text = "Mobile";
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile.Margin = new System.Windows.Forms.Padding(1);
            this.lblTin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTin.Margin = new System.Windows.Forms.Padding(1);
            this.lblTin.Text = "GST No";
            this.txtTin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTin.Margin = new System.Windows.Forms.Padding(1);
            this.lblVehicleNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVehicleNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblVehicleNo.Text = "Vehicle No";
            this.lblDoctor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoctor.Margin = new System.Windows.Forms.Padding(1);
            this.lblDoctor.Text = "Care Of";
            this.cmbCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCareOf.Margin = new System.Windows.Forms.Padding(1);
            this.lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployee.Margin = new System.Windows.Forms.Padding(1);
            this.lblEmployee.Text = "Sales By";
            this.cmbEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmployee.Margin = new System.Windows.Forms.Padding(1);
            this.btnOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrderNo.Margin = new System.Windows.Forms.Padding(1);
            this.btnOrderNo.Text = "...";
            this.txtDrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDrc.Margin = new System.Windows.Forms.Padding(1);
            this.cmbRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRate.Margin = new System.Windows.Forms.Padding(1);
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button11.Margin = new System.Windows.Forms.Padding(1);
            this.button11.Text = "?";
            this.lblAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdress.Margin = new System.Windows.Forms.Padding(1);
            this.lblAdress.Text = "Address";
            this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Size = new System.Drawing.Size(120, 30);

            // the settings these hold until Load reads them
            this.btnAdd.Tag = "0";
            this.btnDosPrint.Tag = "0";
            this.btnGpFull.Tag = "0";
            this.btnPdfPrint.Tag = "0";
            this.btnPdfPrintS.Tag = "0;0";
            this.btnPrintLabel.Tag = "0";
            this.btnToken3.Tag = "0";
            this.btnWinPrint.Tag = "0";
            this.chkAuto2.Tag = "0";
            this.chkEnableAuto.Tag = "0";
            this.chkEnableOrderNo.Tag = "0";
            this.chkExpired.Tag = "0";
            this.chkMRsearch.Tag = "0";
            this.cmbBank.Tag = "0";
            this.cmbBtp.Tag = "0";
            this.cmbCareOf.Tag = "0";
            this.cmbCarrier.Tag = "0";
            this.cmbEmployee.Tag = "0";
            this.cmbRate.Tag = "0";
            this.cmbSaleTo.Tag = "0";
            this.dtpReturnDate.Tag = "0";
            this.dtpSalesDate.Tag = "0";
            this.lblAddress.Tag = "0";
            this.lblDate.Tag = "0";
            this.lblDeliveryNo.Tag = "0";
            this.lblEmployee.Tag = "0";
            this.lblEntryNo.Tag = "0";
            this.lblLetter.Tag = "0";
            this.lblRemarks.Tag = "0";
            this.lblStamped.Tag = "0";
            this.optArabic.Tag = "0";
            this.optArabic2.Tag = "0";
            this.optBoth2.Tag = "0";
            this.optFull.Tag = "0";
            this.optHalf.Tag = "0";
            this.tabBottom.Tag = "0";
            this.tabEyeFindings.Tag = "0";
            this.tabMain7.Tag = "0";
            this.tabPage8.Tag = "0";
            this.tabTokenPrint.Tag = "0";
            this.txtAddress.Tag = "0";
            this.txtAst.Tag = "0";
            this.txtBalance.Tag = "0";
            this.txtBillPageSize.Tag = "0";
            this.txtCustNo.Tag = "0";
            this.txtCustOrderNo.Tag = "0";
            this.txtDeliveryNo.Tag = "0";
            this.txtDrc.Tag = "0";
            this.txtEntryNo.Tag = "0";
            this.txtEwayNo.Tag = "0";
            this.txtExpense2.Tag = "0";
            this.txtFixedLines.Tag = "0";
            this.txtLessRs.Tag = "0";
            this.txtLetter.Tag = "0";
            this.txtOrderNo.Tag = "0";
            this.txtRcNo42.Tag = "0";
            this.txtRemarks.Tag = "0";
            this.txtStamped.Tag = "0";
            this.txtTokenNo7.Tag = "0";
            this.txtTokenNo72.Tag = "0";
            this.txtVehicleNo.Tag = "0";
            this.txtWorkSite.Tag = "0";
            this.tabBottom.ColumnCount = 13;
            // columns 1 and 3, where Load puts Return Ref No and Return Remove, are wider for their captions
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.2F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.94F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.1F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.89F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.89F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.89F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.94F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6923F));
            this.tabBottom.RowCount = 6;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            // Mono lays out hidden controls too: the buttons that Load shows only after moving them into
            // the strip, and the damage total that nothing shows, keep the cells of this row of no height
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tabBottom.Controls.Add(this.chkAuto, 2, 1);
            this.tabBottom.Controls.Add(this.txtDmgTotal, 7, 5);
            this.tabBottom.Controls.Add(this.lblBankCharges, 4, 2);
            this.tabBottom.Controls.Add(this.lblExpense, 4, 0);
            this.tabBottom.Controls.Add(this.txtExpense, 5, 1);
            this.tabBottom.Controls.Add(this.btnClear, 5, 3);
            this.tabBottom.Controls.Add(this.lblExpense2, 6, 0);
            this.tabBottom.Controls.Add(this.cmbMode, 4, 1);
            this.tabBottom.Controls.Add(this.cmbBank, 6, 1);
            this.tabBottom.Controls.Add(this.txtBankCharges, 6, 3);
            this.tabBottom.Controls.Add(this.txtBankCharges2, 7, 3);
            this.tabBottom.Controls.Add(this.txtCurrency, 8, 3);
            this.tabBottom.Controls.Add(this.lblCurrency, 8, 2);
            this.tabBottom.Controls.Add(this.txtLessRate, 9, 1);
            this.tabBottom.Controls.Add(this.lblLessPercentage, 9, 0);
            this.tabBottom.Controls.Add(this.lblGrandTotal, 10, 2);
            this.tabBottom.Controls.Add(this.lblAdv0, 11, 0);
            this.tabBottom.Controls.Add(this.lblAdv, 11, 1);
            this.tabBottom.Controls.Add(this.lblStock, 1, 2);
            this.tabBottom.Controls.Add(this.chkCess, 1, 0);
            this.tabBottom.Controls.Add(this.chkB2b, 0, 2);
            this.tabBottom.Controls.Add(this.btnQuickSale, 3, 0);
            this.tabBottom.Controls.Add(this.lblLessRs, 10, 0);
            // txtLessRs
            this.txtLessRs.Name = "txtLessRs";
            this.txtLessRs.Size = new System.Drawing.Size(100, 22);
            this.txtLessRs.Text = "0.00";
            this.txtLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs.TabIndex = 824;
            this.txtLessRs.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtLessRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtLessRs.Enter += new System.EventHandler(this.txtFee_Enter);
            this.tabBottom.Controls.Add(this.txtLessRs, 10, 1);
            // txtExpense2
            this.txtExpense2.Name = "txtExpense2";
            this.txtExpense2.Size = new System.Drawing.Size(100, 22);
            this.txtExpense2.Text = "0.00";
            this.txtExpense2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExpense2.TabIndex = 825;
            this.txtExpense2.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtExpense2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtExpense2.Enter += new System.EventHandler(this.txtFee_Enter);
            this.tabBottom.Controls.Add(this.txtExpense2, 8, 1);
            // lblEntryNo
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Size = new System.Drawing.Size(100, 22);
            this.lblEntryNo.Text = "Entry No";
            this.lblEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo.TabIndex = 826;
            this.tabBottom.Controls.Add(this.lblEntryNo, 0, 0);
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(100, 22);
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.TabIndex = 827;
            this.tabBottom.Controls.Add(this.txtEntryNo, 0, 1);
            // btnEntryNo
            this.btnEntryNo.Name = "btnEntryNo";
            this.btnEntryNo.Size = new System.Drawing.Size(90, 22);
            this.btnEntryNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnEntryNo.Text = "Entry No";
            this.btnEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEntryNo.TabIndex = 828;
            this.tabBottom.Controls.Add(this.btnEntryNo, 1, 1);
            // txtBalance
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(100, 22);
            this.txtBalance.Text = "0.00";
            this.txtBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBalance.TabIndex = 829;
            this.tabBottom.Controls.Add(this.txtBalance, 12, 1);
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 22);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Text = "Add";
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.TabIndex = 830;
            this.tabBottom.Controls.Add(this.btnAdd, 0, 3);
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 22);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.TabIndex = 831;
            this.tabBottom.Controls.Add(this.btnRemove, 3, 3);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // btnCancel
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 22);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.TabIndex = 832;
            this.tabBottom.Controls.Add(this.btnCancel, 6, 4);
            this.btnCancel.Click += new System.EventHandler(this.btnRemove_Click);
            // chkPrint
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(120, 22);
            this.chkPrint.Text = "Print";
            this.chkPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPrint.TabIndex = 833;
            this.tabBottom.Controls.Add(this.chkPrint, 7, 4);
            // btnPdfPrint
            this.btnPdfPrint.Name = "btnPdfPrint";
            this.btnPdfPrint.Size = new System.Drawing.Size(90, 22);
            this.btnPdfPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPdfPrint.Text = "Pdf Print";
            this.btnPdfPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfPrint.TabIndex = 834;
            this.tabBottom.Controls.Add(this.btnPdfPrint, 4, 3);
            // btnDosPrint
            this.btnDosPrint.Name = "btnDosPrint";
            this.btnDosPrint.Visible = false;
            this.btnDosPrint.Size = new System.Drawing.Size(90, 22);
            this.btnDosPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnDosPrint.Text = "Dos Print";
            this.btnDosPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDosPrint.TabIndex = 835;
            this.tabBottom.Controls.Add(this.btnDosPrint, 0, 5);
            // btnWinPrint
            this.btnWinPrint.Name = "btnWinPrint";
            this.btnWinPrint.Visible = false;
            this.btnWinPrint.Size = new System.Drawing.Size(90, 22);
            this.btnWinPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnWinPrint.Text = "Win Print";
            this.btnWinPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWinPrint.TabIndex = 836;
            this.tabBottom.Controls.Add(this.btnWinPrint, 1, 5);
            // btnSendMail
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(90, 22);
            this.btnSendMail.Margin = new System.Windows.Forms.Padding(0);
            this.btnSendMail.Text = "Send Mail";
            this.btnSendMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail.TabIndex = 837;
            this.btnSendMail.Enabled = false;
            this.tabBottom.Controls.Add(this.btnSendMail, 10, 4);
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // btnSaleReport
            this.btnSaleReport.Name = "btnSaleReport";
            this.btnSaleReport.Visible = false;
            this.btnSaleReport.Size = new System.Drawing.Size(90, 22);
            this.btnSaleReport.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaleReport.Text = "Sale Report";
            this.btnSaleReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaleReport.TabIndex = 838;
            this.tabBottom.Controls.Add(this.btnSaleReport, 2, 5);
            this.btnSaleReport.Click += new System.EventHandler(this.btnSaleReport_Click);
            // btnQuickSale0
            this.btnQuickSale0.Name = "btnQuickSale0";
            this.btnQuickSale0.Size = new System.Drawing.Size(90, 22);
            this.btnQuickSale0.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickSale0.Text = "Quick Sale";
            this.btnQuickSale0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuickSale0.TabIndex = 839;
            this.btnQuickSale0.Click += new System.EventHandler(this.btnQuickSale_Click);
            this.tabBottom.Controls.Add(this.btnQuickSale0, 11, 4);
            // btnPrintLabel
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Visible = false;
            this.btnPrintLabel.Size = new System.Drawing.Size(90, 22);
            this.btnPrintLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrintLabel.Text = "Print Label";
            this.btnPrintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintLabel.TabIndex = 840;
            this.tabBottom.Controls.Add(this.btnPrintLabel, 3, 5);
            // btnProduct
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.Size = new System.Drawing.Size(90, 22);
            this.btnProduct.Margin = new System.Windows.Forms.Padding(0);
            this.btnProduct.Text = "Product";
            this.btnProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnProduct.TabIndex = 841;
            this.tabBottom.Controls.Add(this.btnProduct, 12, 4);
            // lblDiscOption
            this.lblDiscOption.Name = "lblDiscOption";
            this.lblDiscOption.Size = new System.Drawing.Size(100, 22);
            this.lblDiscOption.Text = "Disc Option";
            this.lblDiscOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscOption.TabIndex = 842;
            this.tabBottom.Controls.Add(this.lblDiscOption, 1, 3);
            // lblLc
            this.lblLc.Name = "lblLc";
            this.lblLc.Size = new System.Drawing.Size(100, 22);
            this.lblLc.Text = "Lc";
            this.lblLc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLc.TabIndex = 843;
            this.tabBottom.Controls.Add(this.lblLc, 2, 3);
            // txtAst
            this.txtAst.Name = "txtAst";
            this.txtAst.Size = new System.Drawing.Size(100, 22);
            this.txtAst.Text = "0.00";
            this.txtAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAst.TabIndex = 844;
            this.txtAst.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtAst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtAst.Enter += new System.EventHandler(this.txtFee_Enter);
            this.tabBottom.Controls.Add(this.txtAst, 3, 2);
            // cmbBtp
            this.cmbBtp.Name = "cmbBtp";
            this.cmbBtp.Size = new System.Drawing.Size(120, 22);
            this.cmbBtp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBtp.TabIndex = 845;
            this.tabBottom.Controls.Add(this.cmbBtp, 12, 0);
            // btnPdfPrintS
            this.btnPdfPrintS.Name = "btnPdfPrintS";
            this.btnPdfPrintS.Visible = false;
            this.btnPdfPrintS.Size = new System.Drawing.Size(90, 22);
            this.btnPdfPrintS.Margin = new System.Windows.Forms.Padding(0);
            this.btnPdfPrintS.Text = "Pdf Print S";
            this.btnPdfPrintS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfPrintS.TabIndex = 846;
            this.tabBottom.Controls.Add(this.btnPdfPrintS, 4, 5);
            // btnPdfPrintR
            this.btnPdfPrintR.Name = "btnPdfPrintR";
            this.btnPdfPrintR.Visible = false;
            this.btnPdfPrintR.Size = new System.Drawing.Size(90, 22);
            this.btnPdfPrintR.Margin = new System.Windows.Forms.Padding(0);
            this.btnPdfPrintR.Text = "Pdf Print R";
            this.btnPdfPrintR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfPrintR.TabIndex = 847;
            this.tabBottom.Controls.Add(this.btnPdfPrintR, 5, 5);
            // btnDosPrintR
            this.btnDosPrintR.Name = "btnDosPrintR";
            this.btnDosPrintR.Visible = false;
            this.btnDosPrintR.Size = new System.Drawing.Size(90, 22);
            this.btnDosPrintR.Margin = new System.Windows.Forms.Padding(0);
            this.btnDosPrintR.Text = "Dos Print R";
            this.btnDosPrintR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDosPrintR.TabIndex = 848;
            this.tabBottom.Controls.Add(this.btnDosPrintR, 6, 5);
            // chkBankBold
            this.chkBankBold.Name = "chkBankBold";
            this.chkBankBold.Size = new System.Drawing.Size(120, 22);
            this.chkBankBold.Text = "Bank Bold";
            this.chkBankBold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBankBold.TabIndex = 849;
            this.tabBottom.Controls.Add(this.chkBankBold, 0, 4);
            // lblStock03
            this.lblStock03.Name = "lblStock03";
            this.lblStock03.Size = new System.Drawing.Size(100, 22);
            this.lblStock03.Text = "Stock";
            this.lblStock03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStock03.TabIndex = 850;
            this.tabBottom.Controls.Add(this.lblStock03, 1, 4);
            // lblCashBook03
            this.lblCashBook03.Name = "lblCashBook03";
            this.lblCashBook03.Size = new System.Drawing.Size(100, 22);
            this.lblCashBook03.Text = "Cash Book";
            this.lblCashBook03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCashBook03.TabIndex = 851;
            this.tabBottom.Controls.Add(this.lblCashBook03, 2, 4);
            // lblKotOnly
            this.lblKotOnly.Name = "lblKotOnly";
            this.lblKotOnly.Visible = false;
            this.lblKotOnly.Size = new System.Drawing.Size(100, 22);
            this.lblKotOnly.Text = "Kot Only";
            this.lblKotOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKotOnly.TabIndex = 852;
            this.tabBottom.Controls.Add(this.lblKotOnly, 3, 4);
            // btnToken3
            this.btnToken3.Name = "btnToken3";
            this.btnToken3.Size = new System.Drawing.Size(90, 22);
            this.btnToken3.Margin = new System.Windows.Forms.Padding(0);
            this.btnToken3.Text = "Token";
            this.btnToken3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToken3.TabIndex = 853;
            this.tabBottom.Controls.Add(this.btnToken3, 4, 4);
            // chkShowPrn
            this.chkShowPrn.Name = "chkShowPrn";
            this.chkShowPrn.Size = new System.Drawing.Size(120, 22);
            this.chkShowPrn.Text = "Show Prn";
            this.chkShowPrn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShowPrn.TabIndex = 854;
            this.tabBottom.Controls.Add(this.chkShowPrn, 5, 4);
            // label8
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 22);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.TabIndex = 855;
            this.tabBottom.Controls.Add(this.label8, 8, 4);
            // dtpSalesDate
            this.dtpSalesDate.Name = "dtpSalesDate";
            this.dtpSalesDate.Size = new System.Drawing.Size(100, 22);
            this.dtpSalesDate.TabIndex = 856;
            this.dtpSalesDate.Location = new System.Drawing.Point(8, 8);
            this.panel3.Controls.Add(this.dtpSalesDate);
            // dtpReturnDate
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new System.Drawing.Size(100, 22);
            this.dtpReturnDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpReturnDate.TabIndex = 857;
            this.tabTop.Controls.Add(this.dtpReturnDate, 0, 5);
            // lblOrderDate
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(100, 22);
            this.lblOrderDate.Text = "Order Date";
            this.lblOrderDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderDate.TabIndex = 858;
            this.tabTop.Controls.Add(this.lblOrderDate, 1, 5);
            // lblCarrier
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(100, 22);
            this.lblCarrier.Text = "Carrier";
            this.lblCarrier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarrier.TabIndex = 859;
            this.tabTop.Controls.Add(this.lblCarrier, 2, 5);
            // cmbCarrier
            this.cmbCarrier.Name = "cmbCarrier";
            this.cmbCarrier.Size = new System.Drawing.Size(120, 22);
            this.cmbCarrier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCarrier.TabIndex = 860;
            this.tabTop.Controls.Add(this.cmbCarrier, 3, 5);
            // lblEwayNo
            this.lblEwayNo.Name = "lblEwayNo";
            this.lblEwayNo.Size = new System.Drawing.Size(100, 22);
            this.lblEwayNo.Text = "Eway No";
            this.lblEwayNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEwayNo.TabIndex = 861;
            this.tabTop.Controls.Add(this.lblEwayNo, 4, 5);
            // txtEwayNo
            this.txtEwayNo.Name = "txtEwayNo";
            this.txtEwayNo.Size = new System.Drawing.Size(100, 22);
            this.txtEwayNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEwayNo.TabIndex = 862;
            this.tabTop.Controls.Add(this.txtEwayNo, 5, 5);
            // lblDestination
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(100, 22);
            this.lblDestination.Text = "Destination";
            this.lblDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDestination.TabIndex = 863;
            this.tabTop.Controls.Add(this.lblDestination, 6, 5);
            // txtDestination
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(100, 22);
            this.txtDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDestination.TabIndex = 864;
            this.tabTop.Controls.Add(this.txtDestination, 7, 5);
            // lblLRNo
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Size = new System.Drawing.Size(100, 22);
            this.lblLRNo.Text = "LRNo";
            this.lblLRNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLRNo.TabIndex = 865;
            this.tabTop.Controls.Add(this.lblLRNo, 8, 5);
            // txtLRNo
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Size = new System.Drawing.Size(100, 22);
            this.txtLRNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLRNo.TabIndex = 866;
            this.tabTop.Controls.Add(this.txtLRNo, 9, 5);
            // lblWeighPlace
            this.lblWeighPlace.Name = "lblWeighPlace";
            this.lblWeighPlace.Size = new System.Drawing.Size(100, 22);
            this.lblWeighPlace.Text = "Weigh Place";
            this.lblWeighPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeighPlace.TabIndex = 867;
            this.tabTop.Controls.Add(this.lblWeighPlace, 10, 5);
            // txtWeighPlace
            this.txtWeighPlace.Name = "txtWeighPlace";
            this.txtWeighPlace.Size = new System.Drawing.Size(100, 22);
            this.txtWeighPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeighPlace.TabIndex = 868;
            this.tabTop.Controls.Add(this.txtWeighPlace, 0, 6);
            // lblPhone
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(100, 22);
            this.lblPhone.Text = "Phone";
            this.lblPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPhone.TabIndex = 869;
            this.tabTop.Controls.Add(this.lblPhone, 1, 6);
            // txtPhone
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(100, 22);
            this.txtPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhone.TabIndex = 870;
            this.tabTop.Controls.Add(this.txtPhone, 2, 6);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(100, 22);
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemarks.TabIndex = 871;
            this.tabTop.Controls.Add(this.lblRemarks, 3, 6);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.TabIndex = 872;
            this.tabTop.Controls.Add(this.txtRemarks, 4, 6);
            // txtStamped
            this.txtStamped.Name = "txtStamped";
            this.txtStamped.Size = new System.Drawing.Size(100, 22);
            this.txtStamped.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStamped.TabIndex = 873;
            this.tabTop.Controls.Add(this.txtStamped, 5, 6);
            // txtWorkSite
            this.txtWorkSite.Name = "txtWorkSite";
            this.txtWorkSite.Size = new System.Drawing.Size(100, 22);
            this.txtWorkSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWorkSite.TabIndex = 874;
            this.tabTop.Controls.Add(this.txtWorkSite, 6, 6);
            // cmbModel
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(120, 22);
            this.cmbModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbModel.TabIndex = 875;
            this.tabTop.Controls.Add(this.cmbModel, 7, 6);
            // cmbBundle
            this.cmbBundle.Name = "cmbBundle";
            this.cmbBundle.Size = new System.Drawing.Size(120, 22);
            this.cmbBundle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBundle.TabIndex = 876;
            this.tabTop.Controls.Add(this.cmbBundle, 8, 6);
            // btnBundleSearch
            this.btnBundleSearch.Name = "btnBundleSearch";
            this.btnBundleSearch.Size = new System.Drawing.Size(90, 22);
            this.btnBundleSearch.Text = "Bundle Search";
            this.btnBundleSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBundleSearch.TabIndex = 877;
            this.tabTop.Controls.Add(this.btnBundleSearch, 9, 6);
            // lblPatient0
            this.lblPatient0.Name = "lblPatient0";
            this.lblPatient0.Size = new System.Drawing.Size(100, 22);
            this.lblPatient0.Text = "Patient";
            this.lblPatient0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatient0.TabIndex = 878;
            this.tabTop.Controls.Add(this.lblPatient0, 10, 6);
            // lblAddress
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(100, 22);
            this.lblAddress.Text = "Address";
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddress.TabIndex = 879;
            this.tabTop.Controls.Add(this.lblAddress, 0, 7);
            // txtCustOrderNo
            this.txtCustOrderNo.Name = "txtCustOrderNo";
            this.txtCustOrderNo.Size = new System.Drawing.Size(100, 22);
            this.txtCustOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustOrderNo.TabIndex = 880;
            this.tabTop.Controls.Add(this.txtCustOrderNo, 1, 7);
            // lnkCustOrderNo
            this.lnkCustOrderNo.Name = "lnkCustOrderNo";
            this.lnkCustOrderNo.Size = new System.Drawing.Size(100, 22);
            this.lnkCustOrderNo.Text = "Cust Order No";
            this.lnkCustOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkCustOrderNo.TabIndex = 881;
            this.tabTop.Controls.Add(this.lnkCustOrderNo, 2, 7);
            // lblGender
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(100, 22);
            this.lblGender.Text = "Gender";
            this.lblGender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGender.TabIndex = 882;
            this.tabTop.Controls.Add(this.lblGender, 3, 7);
            // lblDob
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(100, 22);
            this.lblDob.Text = "Dob";
            this.lblDob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDob.TabIndex = 883;
            this.tabTop.Controls.Add(this.lblDob, 4, 7);
            // cmbInterState
            this.cmbInterState.Name = "cmbInterState";
            this.cmbInterState.Size = new System.Drawing.Size(120, 22);
            this.cmbInterState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInterState.TabIndex = 884;
            this.tabTop.Controls.Add(this.cmbInterState, 5, 7);
            // lblPatient
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(100, 22);
            this.lblPatient.Text = "Patient";
            this.lblPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatient.TabIndex = 885;
            this.tabTop.Controls.Add(this.lblPatient, 6, 7);
            // txtPatient
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(100, 22);
            this.txtPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPatient.TabIndex = 886;
            this.tabTop.Controls.Add(this.txtPatient, 7, 7);
            // lblDepartment
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(100, 22);
            this.lblDepartment.Text = "Department";
            this.lblDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartment.TabIndex = 887;
            this.tabTop.Controls.Add(this.lblDepartment, 8, 7);
            // txtOrderCaption
            this.txtOrderCaption.Name = "txtOrderCaption";
            this.txtOrderCaption.Size = new System.Drawing.Size(100, 22);
            this.txtOrderCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrderCaption.TabIndex = 888;
            this.tabTop.Controls.Add(this.txtOrderCaption, 9, 7);
            // btnReturnRefNo
            this.btnReturnRefNo.Name = "btnReturnRefNo";
            this.btnReturnRefNo.Visible = false;
            this.btnReturnRefNo.Size = new System.Drawing.Size(90, 22);
            this.btnReturnRefNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnReturnRefNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnRefNo.Text = "Return Ref No";
            this.btnReturnRefNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnRefNo.TabIndex = 889;
            this.tabTop.Controls.Add(this.btnReturnRefNo, 10, 7);
            this.btnReturnRefNo.Click += new System.EventHandler(this.btnReturnRefNo_Click);
            // txtRetEntryNo
            this.txtRetEntryNo.Name = "txtRetEntryNo";
            this.txtRetEntryNo.Visible = false;
            this.txtRetEntryNo.Size = new System.Drawing.Size(100, 22);
            this.txtRetEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRetEntryNo.TabIndex = 890;
            this.tabTop.Controls.Add(this.txtRetEntryNo, 0, 8);
            // btnReturnAdd
            this.btnReturnAdd.Name = "btnReturnAdd";
            this.btnReturnAdd.Visible = false;
            this.btnReturnAdd.Size = new System.Drawing.Size(90, 22);
            this.btnReturnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnReturnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnAdd.Text = "Return Add";
            this.btnReturnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnAdd.TabIndex = 891;
            this.tabTop.Controls.Add(this.btnReturnAdd, 1, 8);
            this.btnReturnAdd.Click += new System.EventHandler(this.btnReturnAdd_Click);
            // the bill's own buttons, as RetailSales2's designer wires them
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEntryNo.Click += new System.EventHandler(this.btnEntryNo_Click);
            this.btnDosPrint.Click += new System.EventHandler(this.btnPrintDos_Click);
            this.btnWinPrint.Click += new System.EventHandler(this.btnPrintWin_Click);
            this.btnPdfPrint.Click += new System.EventHandler(this.btnPrintPdf_Click);
            this.btnPdfPrintS.Click += new System.EventHandler(this.btnPrintPdfSpecial_Click);
            this.btnGpFull.Click += new System.EventHandler(this.btnGatePass_Click);
            this.btnGpLuse.Click += new System.EventHandler(this.btnGatePass_Click);
            // btnReturnRemove
            this.btnReturnRemove.Name = "btnReturnRemove";
            this.btnReturnRemove.Visible = false;
            this.btnReturnRemove.Size = new System.Drawing.Size(90, 22);
            this.btnReturnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnReturnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnRemove.Text = "Return Remove";
            this.btnReturnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnRemove.TabIndex = 892;
            this.tabTop.Controls.Add(this.btnReturnRemove, 2, 8);
            this.btnReturnRemove.Click += new System.EventHandler(this.btnReturnRemove_Click);
            this.tabTop.Controls.Add(this.dtpRegDate, 3, 8);
        }

        private void InitializeComponentPart5()
        {
            // tabPage6: print and bill settings, tokens, remarks, eye findings, gate pass
            // tabMain7
            this.tabMain7.Name = "tabMain7";
            this.tabMain7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain7.TabIndex = 1101;
            this.tabMain7.Location = new System.Drawing.Point(8, 8);
            this.tabPage6.Controls.Add(this.tabMain7);
            this.tabMain7.ColumnCount = 6;
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain7.RowCount = 9;
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // tabResolution
            this.tabResolution.Name = "tabResolution";
            this.tabResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabResolution.TabIndex = 1102;
            this.tabMain7.Controls.Add(this.tabResolution, 0, 0);
            // tabTokenPrint
            this.tabTokenPrint.Name = "tabTokenPrint";
            this.tabTokenPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTokenPrint.TabIndex = 1103;
            this.tabMain7.Controls.Add(this.tabTokenPrint, 2, 0);
            // tabRemarks
            this.tabRemarks.Name = "tabRemarks";
            this.tabRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRemarks.TabIndex = 1104;
            this.tabMain7.Controls.Add(this.tabRemarks, 4, 0);
            // tabEyeFindings
            this.tabEyeFindings.Name = "tabEyeFindings";
            this.tabEyeFindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEyeFindings.TabIndex = 1105;
            this.tabMain7.Controls.Add(this.tabEyeFindings, 0, 1);
            // tabGatePass
            this.tabGatePass.Name = "tabGatePass";
            this.tabGatePass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGatePass.TabIndex = 1106;
            this.tabMain7.Controls.Add(this.tabGatePass, 2, 1);
            // label4
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 22);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.TabIndex = 1107;
            this.tabMain7.Controls.Add(this.label4, 1, 0);
            // optEnglish
            this.optEnglish.Name = "optEnglish";
            this.optEnglish.Size = new System.Drawing.Size(120, 22);
            this.optEnglish.Text = "English";
            this.optEnglish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optEnglish.TabIndex = 1108;
            this.tabMain7.Controls.Add(this.optEnglish, 3, 0);
            // optArabic
            this.optArabic.Name = "optArabic";
            this.optArabic.Size = new System.Drawing.Size(120, 22);
            this.optArabic.Text = "Arabic";
            this.optArabic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optArabic.TabIndex = 1109;
            this.tabMain7.Controls.Add(this.optArabic, 5, 0);
            // optBoth
            this.optBoth.Name = "optBoth";
            this.optBoth.Size = new System.Drawing.Size(120, 22);
            this.optBoth.Text = "Both";
            this.optBoth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optBoth.TabIndex = 1110;
            this.tabMain7.Controls.Add(this.optBoth, 1, 1);
            // optXtraName
            this.optXtraName.Name = "optXtraName";
            this.optXtraName.Size = new System.Drawing.Size(120, 22);
            this.optXtraName.Text = "Xtra Name";
            this.optXtraName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optXtraName.TabIndex = 1111;
            this.tabMain7.Controls.Add(this.optXtraName, 3, 1);
            // label6
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 22);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.TabIndex = 1112;
            this.tabMain7.Controls.Add(this.label6, 4, 1);
            // optEnglish2
            this.optEnglish2.Name = "optEnglish2";
            this.optEnglish2.Size = new System.Drawing.Size(120, 22);
            this.optEnglish2.Text = "English";
            this.optEnglish2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optEnglish2.TabIndex = 1113;
            this.tabMain7.Controls.Add(this.optEnglish2, 5, 1);
            // optArabic2
            this.optArabic2.Name = "optArabic2";
            this.optArabic2.Size = new System.Drawing.Size(120, 22);
            this.optArabic2.Text = "Arabic";
            this.optArabic2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optArabic2.TabIndex = 1114;
            this.tabMain7.Controls.Add(this.optArabic2, 0, 2);
            // optBoth2
            this.optBoth2.Name = "optBoth2";
            this.optBoth2.Size = new System.Drawing.Size(120, 22);
            this.optBoth2.Text = "Both";
            this.optBoth2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optBoth2.TabIndex = 1115;
            this.tabMain7.Controls.Add(this.optBoth2, 1, 2);
            // optEnglish3
            this.optEnglish3.Name = "optEnglish3";
            this.optEnglish3.Size = new System.Drawing.Size(120, 22);
            this.optEnglish3.Text = "English";
            this.optEnglish3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optEnglish3.TabIndex = 1116;
            this.tabMain7.Controls.Add(this.optEnglish3, 2, 2);
            // optArabic3
            this.optArabic3.Name = "optArabic3";
            this.optArabic3.Size = new System.Drawing.Size(120, 22);
            this.optArabic3.Text = "Arabic";
            this.optArabic3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optArabic3.TabIndex = 1117;
            this.tabMain7.Controls.Add(this.optArabic3, 3, 2);
            // lblPrinter3
            this.lblPrinter3.Name = "lblPrinter3";
            this.lblPrinter3.Size = new System.Drawing.Size(100, 22);
            this.lblPrinter3.Text = "Printer";
            this.lblPrinter3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinter3.TabIndex = 1118;
            this.tabMain7.Controls.Add(this.lblPrinter3, 4, 2);
            // cmbPrinter3
            this.cmbPrinter3.Name = "cmbPrinter3";
            this.cmbPrinter3.Size = new System.Drawing.Size(120, 22);
            this.cmbPrinter3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPrinter3.TabIndex = 1119;
            this.tabMain7.Controls.Add(this.cmbPrinter3, 5, 2);
            // cmbPrinter
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(120, 22);
            this.cmbPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPrinter.TabIndex = 1120;
            this.tabMain7.Controls.Add(this.cmbPrinter, 0, 3);
            // chkWinPreview
            this.chkWinPreview.Name = "chkWinPreview";
            this.chkWinPreview.Size = new System.Drawing.Size(120, 22);
            this.chkWinPreview.Text = "Win Preview";
            this.chkWinPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkWinPreview.TabIndex = 1121;
            this.tabMain7.Controls.Add(this.chkWinPreview, 1, 3);
            // chkPrintNonBagTotal
            this.chkPrintNonBagTotal.Name = "chkPrintNonBagTotal";
            this.chkPrintNonBagTotal.Size = new System.Drawing.Size(120, 22);
            this.chkPrintNonBagTotal.Text = "Print Non Bag Total";
            this.chkPrintNonBagTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPrintNonBagTotal.TabIndex = 1122;
            this.tabMain7.Controls.Add(this.chkPrintNonBagTotal, 2, 3);
            // chkExpOsBalTogether
            this.chkExpOsBalTogether.Name = "chkExpOsBalTogether";
            this.chkExpOsBalTogether.Size = new System.Drawing.Size(120, 22);
            this.chkExpOsBalTogether.Text = "Exp Os Bal Together";
            this.chkExpOsBalTogether.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkExpOsBalTogether.TabIndex = 1123;
            this.tabMain7.Controls.Add(this.chkExpOsBalTogether, 3, 3);
            // chkEnableAuto
            this.chkEnableAuto.Name = "chkEnableAuto";
            this.chkEnableAuto.Size = new System.Drawing.Size(120, 22);
            this.chkEnableAuto.Text = "Enable Auto";
            this.chkEnableAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEnableAuto.TabIndex = 1124;
            this.tabMain7.Controls.Add(this.chkEnableAuto, 4, 3);
            // chkType0b4Dot
            this.chkType0b4Dot.Name = "chkType0b4Dot";
            this.chkType0b4Dot.Size = new System.Drawing.Size(120, 22);
            this.chkType0b4Dot.Text = "Type0b4Dot";
            this.chkType0b4Dot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkType0b4Dot.TabIndex = 1125;
            this.tabMain7.Controls.Add(this.chkType0b4Dot, 5, 3);
            // chkAuto2
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.Size = new System.Drawing.Size(120, 22);
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto2.TabIndex = 1126;
            this.tabMain7.Controls.Add(this.chkAuto2, 0, 4);
            // chk2Printers
            this.chk2Printers.Name = "chk2Printers";
            this.chk2Printers.Size = new System.Drawing.Size(120, 22);
            this.chk2Printers.Text = "2Printers";
            this.chk2Printers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chk2Printers.TabIndex = 1127;
            this.tabMain7.Controls.Add(this.chk2Printers, 1, 4);
            // chkArabicColumnCap
            this.chkArabicColumnCap.Name = "chkArabicColumnCap";
            this.chkArabicColumnCap.Size = new System.Drawing.Size(120, 22);
            this.chkArabicColumnCap.Text = "Arabic Column Cap";
            this.chkArabicColumnCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkArabicColumnCap.TabIndex = 1128;
            this.tabMain7.Controls.Add(this.chkArabicColumnCap, 2, 4);
            // chkPrintBillSupKOT
            this.chkPrintBillSupKOT.Name = "chkPrintBillSupKOT";
            this.chkPrintBillSupKOT.Size = new System.Drawing.Size(120, 22);
            this.chkPrintBillSupKOT.Text = "Print Bill Sup KOT";
            this.chkPrintBillSupKOT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPrintBillSupKOT.TabIndex = 1129;
            this.tabMain7.Controls.Add(this.chkPrintBillSupKOT, 3, 4);
            // chkReturnAuto
            this.chkReturnAuto.Name = "chkReturnAuto";
            this.chkReturnAuto.Visible = false;
            this.chkReturnAuto.Size = new System.Drawing.Size(120, 22);
            this.chkReturnAuto.Text = "Return Auto";
            this.chkReturnAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkReturnAuto.TabIndex = 1130;
            this.tabMain7.Controls.Add(this.chkReturnAuto, 4, 4);
            // chkEnableOrderNo
            this.chkEnableOrderNo.Name = "chkEnableOrderNo";
            this.chkEnableOrderNo.Size = new System.Drawing.Size(120, 22);
            this.chkEnableOrderNo.Text = "Enable Order No";
            this.chkEnableOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEnableOrderNo.TabIndex = 1131;
            this.tabMain7.Controls.Add(this.chkEnableOrderNo, 5, 4);
            // chkShowDelivery
            this.chkShowDelivery.Name = "chkShowDelivery";
            this.chkShowDelivery.Size = new System.Drawing.Size(120, 22);
            this.chkShowDelivery.Text = "Show Delivery";
            this.chkShowDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShowDelivery.TabIndex = 1132;
            this.tabMain7.Controls.Add(this.chkShowDelivery, 0, 5);
            // chkMRsearch
            this.chkMRsearch.Name = "chkMRsearch";
            this.chkMRsearch.Size = new System.Drawing.Size(120, 22);
            this.chkMRsearch.Text = "MRsearch";
            this.chkMRsearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMRsearch.TabIndex = 1133;
            this.tabMain7.Controls.Add(this.chkMRsearch, 1, 5);
            // optFull
            this.optFull.Name = "optFull";
            this.optFull.Size = new System.Drawing.Size(100, 22);
            this.optFull.Text = "Full";
            this.optFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optFull.TabIndex = 1134;
            this.tabMain7.Controls.Add(this.optFull, 2, 5);
            // optHalf
            this.optHalf.Name = "optHalf";
            this.optHalf.Size = new System.Drawing.Size(100, 22);
            this.optHalf.Text = "Half";
            this.optHalf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optHalf.TabIndex = 1135;
            this.tabMain7.Controls.Add(this.optHalf, 3, 5);
            // lblPdfName7
            this.lblPdfName7.Name = "lblPdfName7";
            this.lblPdfName7.Size = new System.Drawing.Size(100, 22);
            this.lblPdfName7.Text = "Pdf Name";
            this.lblPdfName7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPdfName7.TabIndex = 1136;
            this.tabMain7.Controls.Add(this.lblPdfName7, 4, 5);
            // txtXrt
            this.txtXrt.Name = "txtXrt";
            this.txtXrt.Size = new System.Drawing.Size(100, 22);
            this.txtXrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtXrt.TabIndex = 1137;
            this.tabMain7.Controls.Add(this.txtXrt, 5, 5);
            // label87
            this.label87.Name = "label87";
            this.label87.Text = "Email To";
            this.label87.Size = new System.Drawing.Size(100, 22);
            this.label87.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label87.TabIndex = 1138;
            this.tabMain7.Controls.Add(this.label87, 0, 6);
            // txtEmail
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(100, 22);
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.TabIndex = 1139;
            this.tabMain7.Controls.Add(this.txtEmail, 1, 6);
            // label83
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(100, 22);
            this.label83.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label83.TabIndex = 1140;
            this.tabMain7.Controls.Add(this.label83, 2, 6);
            // label49
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(100, 22);
            this.label49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label49.TabIndex = 1141;
            this.tabMain7.Controls.Add(this.label49, 3, 6);
            // chkCondition
            this.chkCondition.Name = "chkCondition";
            this.chkCondition.Size = new System.Drawing.Size(120, 22);
            this.chkCondition.Text = "Condition";
            this.chkCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCondition.TabIndex = 1142;
            this.tabMain7.Controls.Add(this.chkCondition, 4, 6);
            // label13
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 22);
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.TabIndex = 1143;
            this.tabMain7.Controls.Add(this.label13, 5, 6);
            this.tabResolution.ColumnCount = 2;
            this.tabResolution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabResolution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabResolution.RowCount = 9;
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabResolution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // label46
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(100, 22);
            this.label46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label46.TabIndex = 1144;
            this.tabResolution.Controls.Add(this.label46, 0, 0);
            // txtBillPageSize
            this.txtBillPageSize.Name = "txtBillPageSize";
            this.txtBillPageSize.Size = new System.Drawing.Size(100, 22);
            this.txtBillPageSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBillPageSize.TabIndex = 1145;
            this.tabResolution.Controls.Add(this.txtBillPageSize, 1, 0);
            // txtFixedLines
            this.txtFixedLines.Name = "txtFixedLines";
            this.txtFixedLines.Size = new System.Drawing.Size(100, 22);
            this.txtFixedLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFixedLines.TabIndex = 1146;
            this.tabResolution.Controls.Add(this.txtFixedLines, 0, 1);
            // label30
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 22);
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.TabIndex = 1147;
            this.tabResolution.Controls.Add(this.label30, 1, 1);
            // txtColumResolutionOffset
            this.txtColumResolutionOffset.Name = "txtColumResolutionOffset";
            this.txtColumResolutionOffset.Size = new System.Drawing.Size(100, 22);
            this.txtColumResolutionOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumResolutionOffset.TabIndex = 1148;
            this.tabResolution.Controls.Add(this.txtColumResolutionOffset, 0, 2);
            // label31
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 22);
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.TabIndex = 1149;
            this.tabResolution.Controls.Add(this.label31, 1, 2);
            // txtColumResolutionOffset2
            this.txtColumResolutionOffset2.Name = "txtColumResolutionOffset2";
            this.txtColumResolutionOffset2.Size = new System.Drawing.Size(100, 22);
            this.txtColumResolutionOffset2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumResolutionOffset2.TabIndex = 1150;
            this.tabResolution.Controls.Add(this.txtColumResolutionOffset2, 0, 3);
            // label32
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 22);
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.TabIndex = 1151;
            this.tabResolution.Controls.Add(this.label32, 1, 3);
            // txtNameOffset
            this.txtNameOffset.Name = "txtNameOffset";
            this.txtNameOffset.Size = new System.Drawing.Size(100, 22);
            this.txtNameOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNameOffset.TabIndex = 1152;
            this.tabResolution.Controls.Add(this.txtNameOffset, 0, 4);
            // label28
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 22);
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.TabIndex = 1153;
            this.tabResolution.Controls.Add(this.label28, 1, 4);
            // txtRateOffset
            this.txtRateOffset.Name = "txtRateOffset";
            this.txtRateOffset.Size = new System.Drawing.Size(100, 22);
            this.txtRateOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRateOffset.TabIndex = 1154;
            this.tabResolution.Controls.Add(this.txtRateOffset, 0, 5);
            // label37
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 22);
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.TabIndex = 1155;
            this.tabResolution.Controls.Add(this.label37, 1, 5);
            // txtCodeOffset
            this.txtCodeOffset.Name = "txtCodeOffset";
            this.txtCodeOffset.Size = new System.Drawing.Size(100, 22);
            this.txtCodeOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCodeOffset.TabIndex = 1156;
            this.tabResolution.Controls.Add(this.txtCodeOffset, 0, 6);
            // label41
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 22);
            this.label41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label41.TabIndex = 1157;
            this.tabResolution.Controls.Add(this.label41, 1, 6);
            // txtBatchOffset
            this.txtBatchOffset.Name = "txtBatchOffset";
            this.txtBatchOffset.Size = new System.Drawing.Size(100, 22);
            this.txtBatchOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBatchOffset.TabIndex = 1158;
            this.tabResolution.Controls.Add(this.txtBatchOffset, 0, 7);
            // label54
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(100, 22);
            this.label54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label54.TabIndex = 1159;
            this.tabResolution.Controls.Add(this.label54, 1, 7);
            // button3
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 22);
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.TabIndex = 1160;
            this.tabResolution.Controls.Add(this.button3, 0, 8);
            this.tabTokenPrint.ColumnCount = 2;
            this.tabTokenPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabTokenPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabTokenPrint.RowCount = 8;
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTokenPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // label16
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 22);
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.TabIndex = 1161;
            this.tabTokenPrint.Controls.Add(this.label16, 0, 0);
            // txtTokenNo7
            this.txtTokenNo7.Name = "txtTokenNo7";
            this.txtTokenNo7.Size = new System.Drawing.Size(100, 22);
            this.txtTokenNo7.Text = "1";
            this.txtTokenNo7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTokenNo7.TabIndex = 1162;
            this.tabTokenPrint.Controls.Add(this.txtTokenNo7, 1, 0);
            // label50
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(100, 22);
            this.label50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label50.TabIndex = 1163;
            this.tabTokenPrint.Controls.Add(this.label50, 0, 1);
            // txtTokenNo72
            this.txtTokenNo72.Name = "txtTokenNo72";
            this.txtTokenNo72.Size = new System.Drawing.Size(100, 22);
            this.txtTokenNo72.Text = "1";
            this.txtTokenNo72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTokenNo72.TabIndex = 1164;
            this.tabTokenPrint.Controls.Add(this.txtTokenNo72, 1, 1);
            // label51
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(100, 22);
            this.label51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label51.TabIndex = 1165;
            this.tabTokenPrint.Controls.Add(this.label51, 0, 2);
            // txtTokenProdName
            this.txtTokenProdName.Name = "txtTokenProdName";
            this.txtTokenProdName.Size = new System.Drawing.Size(100, 22);
            this.txtTokenProdName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTokenProdName.TabIndex = 1166;
            this.tabTokenPrint.Controls.Add(this.txtTokenProdName, 1, 2);
            // label52
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(100, 22);
            this.label52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label52.TabIndex = 1167;
            this.tabTokenPrint.Controls.Add(this.label52, 0, 3);
            // txtTokenProdPrice
            this.txtTokenProdPrice.Name = "txtTokenProdPrice";
            this.txtTokenProdPrice.Size = new System.Drawing.Size(100, 22);
            this.txtTokenProdPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTokenProdPrice.TabIndex = 1168;
            this.tabTokenPrint.Controls.Add(this.txtTokenProdPrice, 1, 3);
            // label53
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(100, 22);
            this.label53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label53.TabIndex = 1169;
            this.tabTokenPrint.Controls.Add(this.label53, 0, 4);
            // dtpDate7
            this.dtpDate7.Name = "dtpDate7";
            this.dtpDate7.Size = new System.Drawing.Size(100, 22);
            this.dtpDate7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate7.TabIndex = 1170;
            this.tabTokenPrint.Controls.Add(this.dtpDate7, 1, 4);
            // chkTokenDateInDigit
            this.chkTokenDateInDigit.Name = "chkTokenDateInDigit";
            this.chkTokenDateInDigit.Size = new System.Drawing.Size(120, 22);
            this.chkTokenDateInDigit.Text = "Token Date In Digit";
            this.chkTokenDateInDigit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkTokenDateInDigit.TabIndex = 1171;
            this.tabTokenPrint.Controls.Add(this.chkTokenDateInDigit, 0, 5);
            // btnPrint7
            this.btnPrint7.Name = "btnPrint7";
            this.btnPrint7.Size = new System.Drawing.Size(90, 22);
            this.btnPrint7.Text = "Print";
            this.btnPrint7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint7.TabIndex = 1172;
            this.tabTokenPrint.Controls.Add(this.btnPrint7, 1, 5);
            // btnRepairPrinter7
            this.btnRepairPrinter7.Name = "btnRepairPrinter7";
            this.btnRepairPrinter7.Size = new System.Drawing.Size(90, 22);
            this.btnRepairPrinter7.Margin = new System.Windows.Forms.Padding(0);
            this.btnRepairPrinter7.Text = "Repair Printer";
            this.btnRepairPrinter7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRepairPrinter7.TabIndex = 1173;
            this.tabMain7.Controls.Add(this.btnRepairPrinter7, 0, 7);
            this.btnRepairPrinter7.Click += new System.EventHandler(this.btnRepairPrinter7_Click);
            // txtContent7
            this.txtContent7.Name = "txtContent7";
            this.txtContent7.Size = new System.Drawing.Size(100, 22);
            this.txtContent7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContent7.TabIndex = 1174;
            this.tabTokenPrint.Controls.Add(this.txtContent7, 1, 6);
            // btnSearch7
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.Size = new System.Drawing.Size(90, 22);
            this.btnSearch7.Text = "Search";
            this.btnSearch7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch7.TabIndex = 1175;
            this.tabTokenPrint.Controls.Add(this.btnSearch7, 0, 7);
            this.tabRemarks.ColumnCount = 2;
            this.tabRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabRemarks.RowCount = 4;
            this.tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // label90
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(100, 22);
            this.label90.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label90.TabIndex = 1176;
            this.tabRemarks.Controls.Add(this.label90, 0, 0);
            // txtRemarks1
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks1.TabIndex = 1177;
            this.tabRemarks.Controls.Add(this.txtRemarks1, 1, 0);
            // label91
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(100, 22);
            this.label91.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label91.TabIndex = 1178;
            this.tabRemarks.Controls.Add(this.label91, 0, 1);
            // txtRemarks2
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks2.TabIndex = 1179;
            this.tabRemarks.Controls.Add(this.txtRemarks2, 1, 1);
            // label92
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(100, 22);
            this.label92.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label92.TabIndex = 1180;
            this.tabRemarks.Controls.Add(this.label92, 0, 2);
            // txtRemarks3
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtRemarks3.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks3.TabIndex = 1181;
            this.tabRemarks.Controls.Add(this.txtRemarks3, 1, 2);
            // label93
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(100, 22);
            this.label93.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label93.TabIndex = 1182;
            this.tabRemarks.Controls.Add(this.label93, 0, 3);
            // txtRemarks4
            this.txtRemarks4.Name = "txtRemarks4";
            this.txtRemarks4.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks4.TabIndex = 1183;
            this.tabRemarks.Controls.Add(this.txtRemarks4, 1, 3);
            this.tabEyeFindings.ColumnCount = 5;
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0000F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0000F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0000F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0000F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0000F));
            this.tabEyeFindings.RowCount = 6;
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // label17
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 22);
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.TabIndex = 1184;
            this.tabEyeFindings.Controls.Add(this.label17, 0, 0);
            // label26
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 22);
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.TabIndex = 1185;
            this.tabEyeFindings.Controls.Add(this.label26, 1, 0);
            // label78
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(100, 22);
            this.label78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label78.TabIndex = 1186;
            this.tabEyeFindings.Controls.Add(this.label78, 2, 0);
            // label94
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(100, 22);
            this.label94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label94.TabIndex = 1187;
            this.tabEyeFindings.Controls.Add(this.label94, 3, 0);
            // label95
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(100, 22);
            this.label95.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label95.TabIndex = 1188;
            this.tabEyeFindings.Controls.Add(this.label95, 4, 0);
            // label96
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(100, 22);
            this.label96.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label96.TabIndex = 1189;
            this.tabEyeFindings.Controls.Add(this.label96, 0, 1);
            // label97
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(100, 22);
            this.label97.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label97.TabIndex = 1190;
            this.tabEyeFindings.Controls.Add(this.label97, 1, 1);
            // label98
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(100, 22);
            this.label98.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label98.TabIndex = 1191;
            this.tabEyeFindings.Controls.Add(this.label98, 2, 1);
            // txtSph11
            this.txtSph11.Name = "txtSph11";
            this.txtSph11.Size = new System.Drawing.Size(100, 22);
            this.txtSph11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSph11.TabIndex = 1192;
            this.tabEyeFindings.Controls.Add(this.txtSph11, 3, 1);
            // txtCyL11
            this.txtCyL11.Name = "txtCyL11";
            this.txtCyL11.Size = new System.Drawing.Size(100, 22);
            this.txtCyL11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCyL11.TabIndex = 1193;
            this.tabEyeFindings.Controls.Add(this.txtCyL11, 4, 1);
            // txtAxis11
            this.txtAxis11.Name = "txtAxis11";
            this.txtAxis11.Size = new System.Drawing.Size(100, 22);
            this.txtAxis11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAxis11.TabIndex = 1194;
            this.tabEyeFindings.Controls.Add(this.txtAxis11, 0, 2);
            // txtVa11
            this.txtVa11.Name = "txtVa11";
            this.txtVa11.Size = new System.Drawing.Size(100, 22);
            this.txtVa11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVa11.TabIndex = 1195;
            this.tabEyeFindings.Controls.Add(this.txtVa11, 1, 2);
            // txtSph12
            this.txtSph12.Name = "txtSph12";
            this.txtSph12.Size = new System.Drawing.Size(100, 22);
            this.txtSph12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSph12.TabIndex = 1196;
            this.tabEyeFindings.Controls.Add(this.txtSph12, 2, 2);
            // txtCyL12
            this.txtCyL12.Name = "txtCyL12";
            this.txtCyL12.Size = new System.Drawing.Size(100, 22);
            this.txtCyL12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCyL12.TabIndex = 1197;
            this.tabEyeFindings.Controls.Add(this.txtCyL12, 3, 2);
            // txtAxis12
            this.txtAxis12.Name = "txtAxis12";
            this.txtAxis12.Size = new System.Drawing.Size(100, 22);
            this.txtAxis12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAxis12.TabIndex = 1198;
            this.tabEyeFindings.Controls.Add(this.txtAxis12, 4, 2);
            // txtVa12
            this.txtVa12.Name = "txtVa12";
            this.txtVa12.Size = new System.Drawing.Size(100, 22);
            this.txtVa12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVa12.TabIndex = 1199;
            this.tabEyeFindings.Controls.Add(this.txtVa12, 0, 3);
            // label99
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(100, 22);
            this.label99.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label99.TabIndex = 1200;
            this.tabEyeFindings.Controls.Add(this.label99, 1, 3);
            // label100
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(100, 22);
            this.label100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label100.TabIndex = 1201;
            this.tabEyeFindings.Controls.Add(this.label100, 2, 3);
            // label101
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(100, 22);
            this.label101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label101.TabIndex = 1202;
            this.tabEyeFindings.Controls.Add(this.label101, 3, 3);
            // label102
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(100, 22);
            this.label102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label102.TabIndex = 1203;
            this.tabEyeFindings.Controls.Add(this.label102, 4, 3);
            // txtSph21
            this.txtSph21.Name = "txtSph21";
            this.txtSph21.Size = new System.Drawing.Size(100, 22);
            this.txtSph21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSph21.TabIndex = 1204;
            this.tabEyeFindings.Controls.Add(this.txtSph21, 0, 4);
            // txtCyL21
            this.txtCyL21.Name = "txtCyL21";
            this.txtCyL21.Size = new System.Drawing.Size(100, 22);
            this.txtCyL21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCyL21.TabIndex = 1205;
            this.tabEyeFindings.Controls.Add(this.txtCyL21, 1, 4);
            // txtAxis21
            this.txtAxis21.Name = "txtAxis21";
            this.txtAxis21.Size = new System.Drawing.Size(100, 22);
            this.txtAxis21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAxis21.TabIndex = 1206;
            this.tabEyeFindings.Controls.Add(this.txtAxis21, 2, 4);
            // txtVa21
            this.txtVa21.Name = "txtVa21";
            this.txtVa21.Size = new System.Drawing.Size(100, 22);
            this.txtVa21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVa21.TabIndex = 1207;
            this.tabEyeFindings.Controls.Add(this.txtVa21, 3, 4);
            // label103
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(100, 22);
            this.label103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label103.TabIndex = 1208;
            this.tabEyeFindings.Controls.Add(this.label103, 4, 4);
            // txtSph22
            this.txtSph22.Name = "txtSph22";
            this.txtSph22.Size = new System.Drawing.Size(100, 22);
            this.txtSph22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSph22.TabIndex = 1209;
            this.tabEyeFindings.Controls.Add(this.txtSph22, 0, 5);
            // txtCyL22
            this.txtCyL22.Name = "txtCyL22";
            this.txtCyL22.Size = new System.Drawing.Size(100, 22);
            this.txtCyL22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCyL22.TabIndex = 1210;
            this.tabEyeFindings.Controls.Add(this.txtCyL22, 1, 5);
            // txtAxis22
            this.txtAxis22.Name = "txtAxis22";
            this.txtAxis22.Size = new System.Drawing.Size(100, 22);
            this.txtAxis22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAxis22.TabIndex = 1211;
            this.tabEyeFindings.Controls.Add(this.txtAxis22, 2, 5);
            // txtVa22
            this.txtVa22.Name = "txtVa22";
            this.txtVa22.Size = new System.Drawing.Size(100, 22);
            this.txtVa22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVa22.TabIndex = 1212;
            this.tabEyeFindings.Controls.Add(this.txtVa22, 3, 5);
            this.tabGatePass.ColumnCount = 2;
            this.tabGatePass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabGatePass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabGatePass.RowCount = 3;
            this.tabGatePass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabGatePass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabGatePass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // lblGatePass3
            this.lblGatePass3.Name = "lblGatePass3";
            this.lblGatePass3.Size = new System.Drawing.Size(100, 22);
            this.lblGatePass3.Text = "Gate Pass";
            this.lblGatePass3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGatePass3.TabIndex = 1213;
            this.tabGatePass.Controls.Add(this.lblGatePass3, 0, 0);
            // btnGpFull
            this.btnGpFull.Name = "btnGpFull";
            this.btnGpFull.Size = new System.Drawing.Size(90, 22);
            this.btnGpFull.Margin = new System.Windows.Forms.Padding(0);
            this.btnGpFull.Text = "Gp Full";
            this.btnGpFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGpFull.TabIndex = 1214;
            this.tabGatePass.Controls.Add(this.btnGpFull, 1, 0);
            // btnGpLuse
            this.btnGpLuse.Name = "btnGpLuse";
            this.btnGpLuse.Size = new System.Drawing.Size(90, 22);
            this.btnGpLuse.Text = "Gp Luse";
            this.btnGpLuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGpLuse.TabIndex = 1215;
            this.tabGatePass.Controls.Add(this.btnGpLuse, 0, 1);
            // label1
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.TabIndex = 1216;
            this.tabGatePass.Controls.Add(this.label1, 1, 1);
            // label3
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 22);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.TabIndex = 1217;
            this.tabGatePass.Controls.Add(this.label3, 0, 2);
        }

        private void InitializeComponentPart6()
        {
            // tabPage7: the list page
            // tabMain77
            this.tabMain77.Name = "tabMain77";
            this.tabMain77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain77.TabIndex = 1201;
            this.tabMain77.Location = new System.Drawing.Point(8, 8);
            this.tabPage7.Controls.Add(this.tabMain77);
            this.tabMain77.ColumnCount = 6;
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain77.RowCount = 3;
            this.tabMain77.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain77.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain77.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // g7
            this.g7.Name = "g7";
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g7.RowHeadersWidth = 20;
            this.g7.TabIndex = 1202;
            this.tabMain77.Controls.Add(this.g7, 0, 0);
            // label18
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 22);
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.TabIndex = 1203;
            this.tabMain77.Controls.Add(this.label18, 1, 0);
            // label19
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 22);
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.TabIndex = 1204;
            this.tabMain77.Controls.Add(this.label19, 2, 0);
            // label25
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 22);
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.TabIndex = 1205;
            this.tabMain77.Controls.Add(this.label25, 3, 0);
            // label2
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TabIndex = 1206;
            this.tabMain77.Controls.Add(this.label2, 4, 0);
            // label10
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 22);
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.TabIndex = 1207;
            this.tabMain77.Controls.Add(this.label10, 5, 0);
            // txtParcelNo3
            this.txtParcelNo3.Name = "txtParcelNo3";
            this.txtParcelNo3.Size = new System.Drawing.Size(100, 22);
            this.txtParcelNo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParcelNo3.TabIndex = 1208;
            this.tabMain77.Controls.Add(this.txtParcelNo3, 0, 1);
            // label12
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 22);
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.TabIndex = 1209;
            this.tabMain77.Controls.Add(this.label12, 1, 1);
            // txtDeliveryNo3
            this.txtDeliveryNo3.Name = "txtDeliveryNo3";
            this.txtDeliveryNo3.Size = new System.Drawing.Size(100, 22);
            this.txtDeliveryNo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeliveryNo3.TabIndex = 1210;
            this.tabMain77.Controls.Add(this.txtDeliveryNo3, 2, 1);
            // label5
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 22);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.TabIndex = 1211;
            this.tabMain77.Controls.Add(this.label5, 3, 1);
            // txtSupplyNo3
            this.txtSupplyNo3.Name = "txtSupplyNo3";
            this.txtSupplyNo3.Size = new System.Drawing.Size(100, 22);
            this.txtSupplyNo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSupplyNo3.TabIndex = 1212;
            this.tabMain77.Controls.Add(this.txtSupplyNo3, 4, 1);
            // label7
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 22);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.TabIndex = 1213;
            this.tabMain77.Controls.Add(this.label7, 5, 1);
            // button7
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(90, 22);
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button7.TabIndex = 1214;
            this.tabMain77.Controls.Add(this.button7, 0, 2);
            // dateTimePicker1
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 22);
            this.dateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker1.TabIndex = 1215;
            this.tabMain77.Controls.Add(this.dateTimePicker1, 1, 2);
            // dtpTempDate
            this.dtpTempDate.Name = "dtpTempDate";
            this.dtpTempDate.Size = new System.Drawing.Size(100, 22);
            this.dtpTempDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTempDate.TabIndex = 1216;
            this.tabMain77.Controls.Add(this.dtpTempDate, 2, 2);
            // TextBox3
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(100, 22);
            this.TextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox3.TabIndex = 1217;
            this.tabMain77.Controls.Add(this.TextBox3, 3, 2);
            // btnCustomer
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(90, 22);
            this.btnCustomer.Text = "Customer";
            this.btnCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustomer.TabIndex = 1218;
            this.tabMain77.Controls.Add(this.btnCustomer, 4, 2);
        }

        private void InitializeComponentPart7()
        {
            // tabPage8: the cash counter
            // tabMain04
            this.tabMain04.Name = "tabMain04";
            this.tabMain04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain04.TabIndex = 1301;
            this.tabMain04.Location = new System.Drawing.Point(8, 8);
            this.tabPage8.Controls.Add(this.tabMain04);
            this.tabMain04.ColumnCount = 6;
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tabMain04.RowCount = 10;
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // pnlPatient0
            this.pnlPatient0.Name = "pnlPatient0";
            this.pnlPatient0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPatient0.TabIndex = 1302;
            this.tabMain04.Controls.Add(this.pnlPatient0, 0, 0);
            // g04
            this.g04.Name = "g04";
            this.g04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g04.RowHeadersWidth = 20;
            this.g04.TabIndex = 1303;
            this.tabMain04.Controls.Add(this.g04, 1, 0);
            // label20
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 22);
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.TabIndex = 1304;
            this.tabMain04.Controls.Add(this.label20, 2, 0);
            // label21
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 22);
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.TabIndex = 1305;
            this.tabMain04.Controls.Add(this.label21, 3, 0);
            // label35
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 22);
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label35.TabIndex = 1306;
            this.tabMain04.Controls.Add(this.label35, 4, 0);
            // label33
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 22);
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.TabIndex = 1307;
            this.tabMain04.Controls.Add(this.label33, 5, 0);
            // lblAcName
            this.lblAcName.Name = "lblAcName";
            this.lblAcName.Size = new System.Drawing.Size(100, 22);
            this.lblAcName.Text = "Ac Name";
            this.lblAcName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName.TabIndex = 1308;
            this.tabMain04.Controls.Add(this.lblAcName, 0, 1);
            // lblAcName2
            this.lblAcName2.Name = "lblAcName2";
            this.lblAcName2.Size = new System.Drawing.Size(100, 22);
            this.lblAcName2.Text = "Ac Name";
            this.lblAcName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName2.TabIndex = 1309;
            this.tabMain04.Controls.Add(this.lblAcName2, 1, 1);
            // linkLabel7
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(100, 22);
            this.linkLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel7.TabIndex = 1310;
            this.tabMain04.Controls.Add(this.linkLabel7, 2, 1);
            // linkLabel8
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.Size = new System.Drawing.Size(100, 22);
            this.linkLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel8.TabIndex = 1311;
            this.tabMain04.Controls.Add(this.linkLabel8, 3, 1);
            // label29
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 22);
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.TabIndex = 1312;
            this.tabMain04.Controls.Add(this.label29, 4, 1);
            // lblAcDescription2
            this.lblAcDescription2.Name = "lblAcDescription2";
            this.lblAcDescription2.Size = new System.Drawing.Size(100, 22);
            this.lblAcDescription2.Text = "Ac Description";
            this.lblAcDescription2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcDescription2.TabIndex = 1313;
            this.tabMain04.Controls.Add(this.lblAcDescription2, 5, 1);
            // linkLabel9
            this.linkLabel9.Name = "linkLabel9";
            this.linkLabel9.Size = new System.Drawing.Size(100, 22);
            this.linkLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel9.TabIndex = 1314;
            this.tabMain04.Controls.Add(this.linkLabel9, 0, 2);
            // label36
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 22);
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.TabIndex = 1315;
            this.tabMain04.Controls.Add(this.label36, 1, 2);
            // button4
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 22);
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.TabIndex = 1316;
            this.tabMain04.Controls.Add(this.button4, 2, 2);
            // lblBuisnessBank
            this.lblBuisnessBank.Name = "lblBuisnessBank";
            this.lblBuisnessBank.Size = new System.Drawing.Size(100, 22);
            this.lblBuisnessBank.Text = "Buisness Bank";
            this.lblBuisnessBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuisnessBank.TabIndex = 1317;
            this.tabMain04.Controls.Add(this.lblBuisnessBank, 3, 2);
            // lblXchange
            this.lblXchange.Name = "lblXchange";
            this.lblXchange.Size = new System.Drawing.Size(100, 22);
            this.lblXchange.Text = "Xchange";
            this.lblXchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblXchange.TabIndex = 1318;
            this.tabMain04.Controls.Add(this.lblXchange, 4, 2);
            // txtPartyCharges2
            this.txtPartyCharges2.Name = "txtPartyCharges2";
            this.txtPartyCharges2.Size = new System.Drawing.Size(100, 22);
            this.txtPartyCharges2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPartyCharges2.TabIndex = 1319;
            this.tabMain04.Controls.Add(this.txtPartyCharges2, 5, 2);
            // lblDmgTotal
            this.lblDmgTotal.Name = "lblDmgTotal";
            this.lblDmgTotal.Size = new System.Drawing.Size(100, 22);
            this.lblDmgTotal.Text = "Dmg Total";
            this.lblDmgTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmgTotal.TabIndex = 1320;
            this.tabMain04.Controls.Add(this.lblDmgTotal, 0, 3);
            // lblAcName3
            this.lblAcName3.Name = "lblAcName3";
            this.lblAcName3.Size = new System.Drawing.Size(100, 22);
            this.lblAcName3.Text = "Ac Name";
            this.lblAcName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName3.TabIndex = 1321;
            this.tabMain04.Controls.Add(this.lblAcName3, 1, 3);
            // label40
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 22);
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.TabIndex = 1322;
            this.tabMain04.Controls.Add(this.label40, 2, 3);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Size = new System.Drawing.Size(100, 22);
            this.lblGrand.Text = "Grand";
            this.lblGrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrand.TabIndex = 1323;
            this.tabMain04.Controls.Add(this.lblGrand, 3, 3);
            // lblExp1
            this.lblExp1.Name = "lblExp1";
            this.lblExp1.Size = new System.Drawing.Size(100, 22);
            this.lblExp1.Text = "Exp";
            this.lblExp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp1.TabIndex = 1324;
            this.tabMain04.Controls.Add(this.lblExp1, 4, 3);
            // lblInvNo
            this.lblInvNo.Name = "lblInvNo";
            this.lblInvNo.Size = new System.Drawing.Size(100, 22);
            this.lblInvNo.Text = "Inv No";
            this.lblInvNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvNo.TabIndex = 1325;
            this.tabMain04.Controls.Add(this.lblInvNo, 5, 3);
            // lblAcName4
            this.lblAcName4.Name = "lblAcName4";
            this.lblAcName4.Size = new System.Drawing.Size(100, 22);
            this.lblAcName4.Text = "Ac Name";
            this.lblAcName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName4.TabIndex = 1326;
            this.tabMain04.Controls.Add(this.lblAcName4, 0, 4);
            // lblExp2
            this.lblExp2.Name = "lblExp2";
            this.lblExp2.Size = new System.Drawing.Size(100, 22);
            this.lblExp2.Text = "Exp";
            this.lblExp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExp2.TabIndex = 1327;
            this.tabMain04.Controls.Add(this.lblExp2, 1, 4);
            // label34
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 22);
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.TabIndex = 1328;
            this.tabMain04.Controls.Add(this.label34, 2, 4);
            // lblCd
            this.lblCd.Name = "lblCd";
            this.lblCd.Size = new System.Drawing.Size(100, 22);
            this.lblCd.Text = "Cd";
            this.lblCd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCd.TabIndex = 1329;
            this.tabMain04.Controls.Add(this.lblCd, 3, 4);
            // label43
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(100, 22);
            this.label43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label43.TabIndex = 1330;
            this.tabMain04.Controls.Add(this.label43, 4, 4);
            // lblNet
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(100, 22);
            this.lblNet.Text = "Net";
            this.lblNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNet.TabIndex = 1331;
            this.tabMain04.Controls.Add(this.lblNet, 5, 4);
            // label45
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(100, 22);
            this.label45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label45.TabIndex = 1332;
            this.tabMain04.Controls.Add(this.label45, 0, 5);
            // lblReceived
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new System.Drawing.Size(100, 22);
            this.lblReceived.Text = "Received";
            this.lblReceived.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceived.TabIndex = 1333;
            this.tabMain04.Controls.Add(this.lblReceived, 1, 5);
            // label47
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 22);
            this.label47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label47.TabIndex = 1334;
            this.tabMain04.Controls.Add(this.label47, 2, 5);
            // lblBal
            this.lblBal.Name = "lblBal";
            this.lblBal.Size = new System.Drawing.Size(100, 22);
            this.lblBal.Text = "Bal";
            this.lblBal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBal.TabIndex = 1335;
            this.tabMain04.Controls.Add(this.lblBal, 3, 5);
            // label38
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 22);
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.TabIndex = 1336;
            this.tabMain04.Controls.Add(this.label38, 4, 5);
            // label39
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 22);
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.TabIndex = 1337;
            this.tabMain04.Controls.Add(this.label39, 5, 5);
            // lblRounded
            this.lblRounded.Name = "lblRounded";
            this.lblRounded.Size = new System.Drawing.Size(100, 22);
            this.lblRounded.Text = "Rounded";
            this.lblRounded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRounded.TabIndex = 1338;
            this.tabMain04.Controls.Add(this.lblRounded, 0, 6);
            // lblSL4
            this.lblSL4.Name = "lblSL4";
            this.lblSL4.Size = new System.Drawing.Size(100, 22);
            this.lblSL4.Text = "SL";
            this.lblSL4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSL4.TabIndex = 1339;
            this.tabMain04.Controls.Add(this.lblSL4, 1, 6);
            // lblEntryNo4
            this.lblEntryNo4.Name = "lblEntryNo4";
            this.lblEntryNo4.Size = new System.Drawing.Size(100, 22);
            this.lblEntryNo4.Text = "Entry No";
            this.lblEntryNo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo4.TabIndex = 1340;
            this.tabMain04.Controls.Add(this.lblEntryNo4, 2, 6);
            // lblEntryNo42
            this.lblEntryNo42.Name = "lblEntryNo42";
            this.lblEntryNo42.Size = new System.Drawing.Size(100, 22);
            this.lblEntryNo42.Text = "Entry No";
            this.lblEntryNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo42.TabIndex = 1341;
            this.tabMain04.Controls.Add(this.lblEntryNo42, 3, 6);
            // lblHelp4
            this.lblHelp4.Name = "lblHelp4";
            this.lblHelp4.Size = new System.Drawing.Size(100, 22);
            this.lblHelp4.Text = "Help";
            this.lblHelp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp4.TabIndex = 1342;
            this.tabMain04.Controls.Add(this.lblHelp4, 4, 6);
            // tabCaption
            this.tabCaption.Name = "tabCaption";
            this.tabCaption.Size = new System.Drawing.Size(100, 22);
            this.tabCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCaption.TabIndex = 1343;
            this.tabMain04.Controls.Add(this.tabCaption, 5, 6);
            // lblDetails4
            this.lblDetails4.Name = "lblDetails4";
            this.lblDetails4.Size = new System.Drawing.Size(100, 22);
            this.lblDetails4.Text = "Details";
            this.lblDetails4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails4.TabIndex = 1344;
            this.tabMain04.Controls.Add(this.lblDetails4, 0, 7);
            // lblModifiedBy
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(100, 22);
            this.lblModifiedBy.Text = "Modified By";
            this.lblModifiedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModifiedBy.TabIndex = 1345;
            this.tabMain04.Controls.Add(this.lblModifiedBy, 1, 7);
            // label9
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 22);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.TabIndex = 1346;
            this.tabMain04.Controls.Add(this.label9, 2, 7);
            // lblAcName03
            this.lblAcName03.Name = "lblAcName03";
            this.lblAcName03.Size = new System.Drawing.Size(100, 22);
            this.lblAcName03.Text = "Ac Name";
            this.lblAcName03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName03.TabIndex = 1347;
            this.tabMain04.Controls.Add(this.lblAcName03, 3, 7);
            // label44
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 22);
            this.label44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label44.TabIndex = 1348;
            this.tabMain04.Controls.Add(this.label44, 4, 7);
            // label56
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(100, 22);
            this.label56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label56.TabIndex = 1349;
            this.tabMain04.Controls.Add(this.label56, 5, 7);
            // label57
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(100, 22);
            this.label57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label57.TabIndex = 1350;
            this.tabMain04.Controls.Add(this.label57, 0, 8);
            // label80
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(100, 22);
            this.label80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label80.TabIndex = 1351;
            this.tabMain04.Controls.Add(this.label80, 1, 8);
            // lblAcName04
            this.lblAcName04.Name = "lblAcName04";
            this.lblAcName04.Size = new System.Drawing.Size(100, 22);
            this.lblAcName04.Text = "Ac Name";
            this.lblAcName04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName04.TabIndex = 1352;
            this.tabMain04.Controls.Add(this.lblAcName04, 2, 8);
            // label84
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(100, 22);
            this.label84.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label84.TabIndex = 1353;
            this.tabMain04.Controls.Add(this.label84, 3, 8);
            // label85
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(100, 22);
            this.label85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label85.TabIndex = 1354;
            this.tabMain04.Controls.Add(this.label85, 4, 8);
            // label86
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(100, 22);
            this.label86.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label86.TabIndex = 1355;
            this.tabMain04.Controls.Add(this.label86, 5, 8);
            // lblAcName05
            this.lblAcName05.Name = "lblAcName05";
            this.lblAcName05.Size = new System.Drawing.Size(100, 22);
            this.lblAcName05.Text = "Ac Name";
            this.lblAcName05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcName05.TabIndex = 1356;
            this.tabMain04.Controls.Add(this.lblAcName05, 0, 9);
            this.tabMain04.Controls.Add(this.label27, 1, 9);
            this.tabMain04.Controls.Add(this.txtOsBalance, 2, 9);
            // label42
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 22);
            this.label42.TabIndex = 1359;
            this.label42.Location = new System.Drawing.Point(8, 8);
            this.pnlPatient0.Controls.Add(this.label42);
            // label104
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(100, 22);
            this.label104.TabIndex = 1360;
            this.label104.Location = new System.Drawing.Point(158, 8);
            this.pnlPatient0.Controls.Add(this.label104);
            // btnPrint4
            this.btnPrint4.Name = "btnPrint4";
            this.btnPrint4.Size = new System.Drawing.Size(90, 22);
            this.btnPrint4.Text = "Print";
            this.btnPrint4.TabIndex = 1361;
            this.btnPrint4.Location = new System.Drawing.Point(8, 36);
            this.pnlPatient0.Controls.Add(this.btnPrint4);
            // btnOrphan4
            this.btnOrphan4.Name = "btnOrphan4";
            this.btnOrphan4.Size = new System.Drawing.Size(90, 22);
            this.btnOrphan4.Text = "Orphan";
            this.btnOrphan4.TabIndex = 1362;
            this.btnOrphan4.Location = new System.Drawing.Point(158, 36);
            this.pnlPatient0.Controls.Add(this.btnOrphan4);
            // btnRemove4
            this.btnRemove4.Name = "btnRemove4";
            this.btnRemove4.Size = new System.Drawing.Size(90, 22);
            this.btnRemove4.Text = "Remove";
            this.btnRemove4.TabIndex = 1363;
            this.btnRemove4.Location = new System.Drawing.Point(8, 64);
            this.pnlPatient0.Controls.Add(this.btnRemove4);
            // label88
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(100, 22);
            this.label88.TabIndex = 1364;
            this.label88.Location = new System.Drawing.Point(158, 64);
            this.pnlPatient0.Controls.Add(this.label88);
            // label89
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(100, 22);
            this.label89.TabIndex = 1365;
            this.label89.Location = new System.Drawing.Point(8, 92);
            this.pnlPatient0.Controls.Add(this.label89);
        }

        private void InitializeComponentPart8()
        {
            // tabPage9: prescriptions and patient bills
            // tabMain8
            this.tabMain8.Name = "tabMain8";
            this.tabMain8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain8.TabIndex = 1401;
            this.tabMain8.Location = new System.Drawing.Point(8, 8);
            this.tabPage9.Controls.Add(this.tabMain8);
            this.tabMain8.ColumnCount = 2;
            this.tabMain8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabMain8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0000F));
            this.tabMain8.RowCount = 2;
            this.tabMain8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // tabPrescription8
            this.tabPrescription8.Name = "tabPrescription8";
            this.tabPrescription8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrescription8.TabIndex = 1402;
            this.tabMain8.Controls.Add(this.tabPrescription8, 0, 0);
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.RowHeadersWidth = 20;
            this.g4.TabIndex = 1403;
            this.tabMain8.Controls.Add(this.g4, 1, 0);
            // tableLayoutPanel49
            this.tableLayoutPanel49.Name = "tableLayoutPanel49";
            this.tableLayoutPanel49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel49.TabIndex = 1404;
            this.tabMain8.Controls.Add(this.tableLayoutPanel49, 0, 1);
            // g8
            this.g8.Name = "g8";
            this.g8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g8.RowHeadersWidth = 20;
            this.g8.TabIndex = 1405;
            this.tabMain8.Controls.Add(this.g8, 1, 1);
            this.tabPrescription8.ColumnCount = 4;
            this.tabPrescription8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tabPrescription8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tabPrescription8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tabPrescription8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tabPrescription8.RowCount = 3;
            this.tabPrescription8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabPrescription8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabPrescription8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // lblPatientNo2
            this.lblPatientNo2.Name = "lblPatientNo2";
            this.lblPatientNo2.Size = new System.Drawing.Size(100, 22);
            this.lblPatientNo2.Text = "Patient No";
            this.lblPatientNo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatientNo2.TabIndex = 1406;
            this.tabPrescription8.Controls.Add(this.lblPatientNo2, 0, 0);
            // lblPatient2
            this.lblPatient2.Name = "lblPatient2";
            this.lblPatient2.Size = new System.Drawing.Size(100, 22);
            this.lblPatient2.Text = "Patient";
            this.lblPatient2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPatient2.TabIndex = 1407;
            this.tabPrescription8.Controls.Add(this.lblPatient2, 1, 0);
            // lblOpDoctor
            this.lblOpDoctor.Name = "lblOpDoctor";
            this.lblOpDoctor.Size = new System.Drawing.Size(100, 22);
            this.lblOpDoctor.Text = "Op Doctor";
            this.lblOpDoctor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpDoctor.TabIndex = 1408;
            this.tabPrescription8.Controls.Add(this.lblOpDoctor, 2, 0);
            // label11
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 22);
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.TabIndex = 1409;
            this.tabPrescription8.Controls.Add(this.label11, 3, 0);
            // txtPrintHead
            this.txtPrintHead.Name = "txtPrintHead";
            this.txtPrintHead.Size = new System.Drawing.Size(100, 22);
            this.txtPrintHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrintHead.TabIndex = 1410;
            this.tabPrescription8.Controls.Add(this.txtPrintHead, 0, 1);
            // label15
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 22);
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.TabIndex = 1411;
            this.tabPrescription8.Controls.Add(this.label15, 1, 1);
            // btnPrscnDosPrint
            this.btnPrscnDosPrint.Name = "btnPrscnDosPrint";
            this.btnPrscnDosPrint.Size = new System.Drawing.Size(90, 22);
            this.btnPrscnDosPrint.Text = "Prscn Dos Print";
            this.btnPrscnDosPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrscnDosPrint.TabIndex = 1412;
            this.tabPrescription8.Controls.Add(this.btnPrscnDosPrint, 2, 1);
            // btnPrscnWinPrint
            this.btnPrscnWinPrint.Name = "btnPrscnWinPrint";
            this.btnPrscnWinPrint.Size = new System.Drawing.Size(90, 22);
            this.btnPrscnWinPrint.Text = "Prscn Win Print";
            this.btnPrscnWinPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrscnWinPrint.TabIndex = 1413;
            this.tabPrescription8.Controls.Add(this.btnPrscnWinPrint, 3, 1);
            // btnPriscriptionPdf
            this.btnPriscriptionPdf.Name = "btnPriscriptionPdf";
            this.btnPriscriptionPdf.Size = new System.Drawing.Size(90, 22);
            this.btnPriscriptionPdf.Text = "Priscription Pdf";
            this.btnPriscriptionPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPriscriptionPdf.TabIndex = 1414;
            this.tabPrescription8.Controls.Add(this.btnPriscriptionPdf, 0, 2);
            // chkPrintContinuosly2
            this.chkPrintContinuosly2.Name = "chkPrintContinuosly2";
            this.chkPrintContinuosly2.Size = new System.Drawing.Size(120, 22);
            this.chkPrintContinuosly2.Text = "Print Continuosly";
            this.chkPrintContinuosly2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPrintContinuosly2.TabIndex = 1415;
            this.tabPrescription8.Controls.Add(this.chkPrintContinuosly2, 1, 2);
            // button5
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 22);
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.TabIndex = 1416;
            this.tabPrescription8.Controls.Add(this.button5, 2, 2);
            this.tableLayoutPanel49.ColumnCount = 4;
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0000F));
            this.tableLayoutPanel49.RowCount = 5;
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel49.Controls.Add(this.lblPatientNo8, 0, 0);
            this.tableLayoutPanel49.Controls.Add(this.txtPatientNo8, 1, 0);
            this.tableLayoutPanel49.Controls.Add(this.btnSearchPtNo8, 2, 0);
            this.tableLayoutPanel49.Controls.Add(this.lblPatient8, 3, 0);
            this.tableLayoutPanel49.Controls.Add(this.lblSlno, 0, 1);
            this.tableLayoutPanel49.Controls.Add(this.dtpDate8, 1, 1);
            this.tableLayoutPanel49.Controls.Add(this.label23, 2, 1);
            this.tableLayoutPanel49.Controls.Add(this.lblPayable8, 3, 1);
            this.tableLayoutPanel49.Controls.Add(this.label24, 0, 2);
            this.tableLayoutPanel49.Controls.Add(this.txtDiscount8, 1, 2);
            // lblAmount
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(100, 22);
            this.lblAmount.Text = "Amount";
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.TabIndex = 1427;
            this.tableLayoutPanel49.Controls.Add(this.lblAmount, 2, 2);
            this.tableLayoutPanel49.Controls.Add(this.txtPayment8, 3, 2);
            // txtEntryNo8
            this.txtEntryNo8.Name = "txtEntryNo8";
            this.txtEntryNo8.Size = new System.Drawing.Size(100, 22);
            this.txtEntryNo8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo8.TabIndex = 1429;
            this.tableLayoutPanel49.Controls.Add(this.txtEntryNo8, 0, 3);
            // btnSearchEntryNo8
            this.btnSearchEntryNo8.Name = "btnSearchEntryNo8";
            this.btnSearchEntryNo8.Size = new System.Drawing.Size(90, 22);
            this.btnSearchEntryNo8.Text = "Search Entry No";
            this.btnSearchEntryNo8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchEntryNo8.TabIndex = 1430;
            this.tableLayoutPanel49.Controls.Add(this.btnSearchEntryNo8, 1, 3);
            // chkAuto8
            this.chkAuto8.Name = "chkAuto8";
            this.chkAuto8.Size = new System.Drawing.Size(120, 22);
            this.chkAuto8.Text = "Auto";
            this.chkAuto8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto8.TabIndex = 1431;
            this.tableLayoutPanel49.Controls.Add(this.chkAuto8, 2, 3);
            // btnAdd8
            this.btnAdd8.Name = "btnAdd8";
            this.btnAdd8.Size = new System.Drawing.Size(90, 22);
            this.btnAdd8.Text = "Add";
            this.btnAdd8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd8.TabIndex = 1432;
            this.tableLayoutPanel49.Controls.Add(this.btnAdd8, 3, 3);
            // btnEdit8
            this.btnEdit8.Name = "btnEdit8";
            this.btnEdit8.Size = new System.Drawing.Size(90, 22);
            this.btnEdit8.Text = "Edit";
            this.btnEdit8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit8.TabIndex = 1433;
            this.tableLayoutPanel49.Controls.Add(this.btnEdit8, 0, 4);
            // btnRemove8
            this.btnRemove8.Name = "btnRemove8";
            this.btnRemove8.Size = new System.Drawing.Size(90, 22);
            this.btnRemove8.Text = "Remove";
            this.btnRemove8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove8.TabIndex = 1434;
            this.tableLayoutPanel49.Controls.Add(this.btnRemove8, 1, 4);
            // btnHelp8
            this.btnHelp8.Name = "btnHelp8";
            this.btnHelp8.Size = new System.Drawing.Size(90, 22);
            this.btnHelp8.Text = "Help";
            this.btnHelp8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp8.TabIndex = 1435;
            this.tableLayoutPanel49.Controls.Add(this.btnHelp8, 2, 4);
            // button2
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 22);
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.TabIndex = 1436;
            this.tableLayoutPanel49.Controls.Add(this.button2, 3, 4);
        }

        private void InitializeComponentPart9()
        {
            // tabPage42: the job card's customer, its buttons, the service list and the service entry
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // lblRcNo42
            this.lblRcNo42.Name = "lblRcNo42";
            this.lblRcNo42.Size = new System.Drawing.Size(100, 22);
            this.lblRcNo42.Text = "Rc No";
            this.lblRcNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRcNo42.TabIndex = 1501;
            this.tableLayoutPanel4.Controls.Add(this.lblRcNo42, 0, 0);
            // txtRcNo42
            this.txtRcNo42.Name = "txtRcNo42";
            this.txtRcNo42.Size = new System.Drawing.Size(100, 22);
            this.txtRcNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRcNo42.TabIndex = 1502;
            this.tableLayoutPanel4.Controls.Add(this.txtRcNo42, 1, 0);
            // btnSearchRcNo42
            this.btnSearchRcNo42.Name = "btnSearchRcNo42";
            this.btnSearchRcNo42.Size = new System.Drawing.Size(90, 22);
            this.btnSearchRcNo42.Text = "Search Rc No";
            this.btnSearchRcNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchRcNo42.TabIndex = 1503;
            this.tableLayoutPanel4.Controls.Add(this.btnSearchRcNo42, 2, 0);
            // lblCustomer
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(100, 22);
            this.lblCustomer.Text = "Customer";
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomer.TabIndex = 1504;
            this.tableLayoutPanel4.Controls.Add(this.lblCustomer, 3, 0);
            // txtCustomer42
            this.txtCustomer42.Name = "txtCustomer42";
            this.txtCustomer42.Size = new System.Drawing.Size(100, 22);
            this.txtCustomer42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustomer42.TabIndex = 1505;
            this.tableLayoutPanel4.Controls.Add(this.txtCustomer42, 4, 0);
            // label58
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(100, 22);
            this.label58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label58.TabIndex = 1506;
            this.tableLayoutPanel4.Controls.Add(this.label58, 5, 0);
            // txtAddress42
            this.txtAddress42.Name = "txtAddress42";
            this.txtAddress42.Size = new System.Drawing.Size(100, 22);
            this.txtAddress42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress42.TabIndex = 1507;
            this.tableLayoutPanel4.Controls.Add(this.txtAddress42, 6, 0);
            // label59
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(100, 22);
            this.label59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label59.TabIndex = 1508;
            this.tableLayoutPanel4.Controls.Add(this.label59, 7, 0);
            // txtMobile42
            this.txtMobile42.Name = "txtMobile42";
            this.txtMobile42.Size = new System.Drawing.Size(100, 22);
            this.txtMobile42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile42.TabIndex = 1509;
            this.tableLayoutPanel4.Controls.Add(this.txtMobile42, 0, 1);
            // btnMobile42
            this.btnMobile42.Name = "btnMobile42";
            this.btnMobile42.Size = new System.Drawing.Size(90, 22);
            this.btnMobile42.Text = "Mobile";
            this.btnMobile42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMobile42.TabIndex = 1510;
            this.tableLayoutPanel4.Controls.Add(this.btnMobile42, 1, 1);
            // label60
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(100, 22);
            this.label60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label60.TabIndex = 1511;
            this.tableLayoutPanel4.Controls.Add(this.label60, 2, 1);
            // txtGuardian42
            this.txtGuardian42.Name = "txtGuardian42";
            this.txtGuardian42.Size = new System.Drawing.Size(100, 22);
            this.txtGuardian42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGuardian42.TabIndex = 1512;
            this.tableLayoutPanel4.Controls.Add(this.txtGuardian42, 3, 1);
            // label61
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(100, 22);
            this.label61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label61.TabIndex = 1513;
            this.tableLayoutPanel4.Controls.Add(this.label61, 4, 1);
            // label68
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(100, 22);
            this.label68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label68.TabIndex = 1514;
            this.tableLayoutPanel4.Controls.Add(this.label68, 5, 1);
            this.tableLayoutPanel8.ColumnCount = 7;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.2857F));
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // btnOk42
            this.btnOk42.Name = "btnOk42";
            this.btnOk42.Size = new System.Drawing.Size(90, 22);
            this.btnOk42.Text = "Ok";
            this.btnOk42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk42.TabIndex = 1515;
            this.tableLayoutPanel8.Controls.Add(this.btnOk42, 0, 0);
            // btnEdit42
            this.btnEdit42.Name = "btnEdit42";
            this.btnEdit42.Size = new System.Drawing.Size(90, 22);
            this.btnEdit42.Text = "Edit";
            this.btnEdit42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit42.TabIndex = 1516;
            this.tableLayoutPanel8.Controls.Add(this.btnEdit42, 1, 0);
            // btnRemove42
            this.btnRemove42.Name = "btnRemove42";
            this.btnRemove42.Size = new System.Drawing.Size(90, 22);
            this.btnRemove42.Text = "Remove";
            this.btnRemove42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove42.TabIndex = 1517;
            this.tableLayoutPanel8.Controls.Add(this.btnRemove42, 2, 0);
            // btnClear42
            this.btnClear42.Name = "btnClear42";
            this.btnClear42.Size = new System.Drawing.Size(90, 22);
            this.btnClear42.Text = "Clear";
            this.btnClear42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear42.TabIndex = 1518;
            this.tableLayoutPanel8.Controls.Add(this.btnClear42, 3, 0);
            // btnNewFinCo
            this.btnNewFinCo.Name = "btnNewFinCo";
            this.btnNewFinCo.Size = new System.Drawing.Size(90, 22);
            this.btnNewFinCo.Text = "New Fin Co";
            this.btnNewFinCo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewFinCo.TabIndex = 1519;
            this.tableLayoutPanel8.Controls.Add(this.btnNewFinCo, 4, 0);
            // button6
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 22);
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.TabIndex = 1520;
            this.tableLayoutPanel8.Controls.Add(this.button6, 5, 0);
            // button9
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 22);
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button9.TabIndex = 1521;
            this.tableLayoutPanel8.Controls.Add(this.button9, 6, 0);
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0000F));
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // g42
            this.g42.Name = "g42";
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.RowHeadersWidth = 20;
            this.g42.TabIndex = 1522;
            this.tableLayoutPanel7.Controls.Add(this.g42, 0, 0);
            this.tabServiceSub.ColumnCount = 8;
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5000F));
            this.tabServiceSub.RowCount = 3;
            this.tabServiceSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabServiceSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabServiceSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // label55
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(100, 22);
            this.label55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label55.TabIndex = 1523;
            this.tabServiceSub.Controls.Add(this.label55, 0, 0);
            // txtSvcNo42
            this.txtSvcNo42.Name = "txtSvcNo42";
            this.txtSvcNo42.Size = new System.Drawing.Size(100, 22);
            this.txtSvcNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSvcNo42.TabIndex = 1524;
            this.tabServiceSub.Controls.Add(this.txtSvcNo42, 1, 0);
            // label62
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(100, 22);
            this.label62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label62.TabIndex = 1525;
            this.tabServiceSub.Controls.Add(this.label62, 2, 0);
            // txtJcNo42
            this.txtJcNo42.Name = "txtJcNo42";
            this.txtJcNo42.Size = new System.Drawing.Size(100, 22);
            this.txtJcNo42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtJcNo42.TabIndex = 1526;
            this.tabServiceSub.Controls.Add(this.txtJcNo42, 3, 0);
            // label63
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(100, 22);
            this.label63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label63.TabIndex = 1527;
            this.tabServiceSub.Controls.Add(this.label63, 4, 0);
            // txtKms43
            this.txtKms43.Name = "txtKms43";
            this.txtKms43.Size = new System.Drawing.Size(100, 22);
            this.txtKms43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKms43.TabIndex = 1528;
            this.tabServiceSub.Controls.Add(this.txtKms43, 5, 0);
            // label77
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(100, 22);
            this.label77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label77.TabIndex = 1529;
            this.tabServiceSub.Controls.Add(this.label77, 6, 0);
            // txtKms44
            this.txtKms44.Name = "txtKms44";
            this.txtKms44.Size = new System.Drawing.Size(100, 22);
            this.txtKms44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKms44.TabIndex = 1530;
            this.tabServiceSub.Controls.Add(this.txtKms44, 7, 0);
            // label65
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(100, 22);
            this.label65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label65.TabIndex = 1531;
            this.tabServiceSub.Controls.Add(this.label65, 0, 1);
            // txtMonths42
            this.txtMonths42.Name = "txtMonths42";
            this.txtMonths42.Size = new System.Drawing.Size(100, 22);
            this.txtMonths42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonths42.TabIndex = 1532;
            this.tabServiceSub.Controls.Add(this.txtMonths42, 1, 1);
            // label67
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(100, 22);
            this.label67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label67.TabIndex = 1533;
            this.tabServiceSub.Controls.Add(this.label67, 2, 1);
            // dtpDueDate42
            this.dtpDueDate42.Name = "dtpDueDate42";
            this.dtpDueDate42.Size = new System.Drawing.Size(100, 22);
            this.dtpDueDate42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDueDate42.TabIndex = 1534;
            this.tabServiceSub.Controls.Add(this.dtpDueDate42, 3, 1);
            // label69
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(100, 22);
            this.label69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label69.TabIndex = 1535;
            this.tabServiceSub.Controls.Add(this.label69, 4, 1);
            // cmbStatus43
            this.cmbStatus43.Name = "cmbStatus43";
            this.cmbStatus43.Size = new System.Drawing.Size(120, 22);
            this.cmbStatus43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus43.TabIndex = 1536;
            this.tabServiceSub.Controls.Add(this.cmbStatus43, 5, 1);
            // label72
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(100, 22);
            this.label72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label72.TabIndex = 1537;
            this.tabServiceSub.Controls.Add(this.label72, 6, 1);
            // dtpStatusDate42
            this.dtpStatusDate42.Name = "dtpStatusDate42";
            this.dtpStatusDate42.Size = new System.Drawing.Size(100, 22);
            this.dtpStatusDate42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStatusDate42.TabIndex = 1538;
            this.tabServiceSub.Controls.Add(this.dtpStatusDate42, 7, 1);
            // label73
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(100, 22);
            this.label73.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label73.TabIndex = 1539;
            this.tabServiceSub.Controls.Add(this.label73, 0, 2);
            // txtRemarks43
            this.txtRemarks43.Name = "txtRemarks43";
            this.txtRemarks43.Size = new System.Drawing.Size(100, 22);
            this.txtRemarks43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks43.TabIndex = 1540;
            this.tabServiceSub.Controls.Add(this.txtRemarks43, 1, 2);
            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(100, 22);
            this.lblStatus.Text = "Status";
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.TabIndex = 1541;
            this.tabServiceSub.Controls.Add(this.lblStatus, 2, 2);
            // btnOk43
            this.btnOk43.Name = "btnOk43";
            this.btnOk43.Size = new System.Drawing.Size(90, 22);
            this.btnOk43.Text = "Ok";
            this.btnOk43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk43.TabIndex = 1542;
            this.tabServiceSub.Controls.Add(this.btnOk43, 3, 2);
            // btnEdit43
            this.btnEdit43.Name = "btnEdit43";
            this.btnEdit43.Size = new System.Drawing.Size(90, 22);
            this.btnEdit43.Text = "Edit";
            this.btnEdit43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit43.TabIndex = 1543;
            this.tabServiceSub.Controls.Add(this.btnEdit43, 4, 2);
            // btnRemove43
            this.btnRemove43.Name = "btnRemove43";
            this.btnRemove43.Size = new System.Drawing.Size(90, 22);
            this.btnRemove43.Text = "Remove";
            this.btnRemove43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove43.TabIndex = 1544;
            this.tabServiceSub.Controls.Add(this.btnRemove43, 5, 2);
            // button10
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 22);
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.TabIndex = 1545;
            this.tabServiceSub.Controls.Add(this.button10, 6, 2);
            // button15
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(90, 22);
            this.button15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button15.TabIndex = 1546;
            this.tabServiceSub.Controls.Add(this.button15, 7, 2);
        }
    }
}
