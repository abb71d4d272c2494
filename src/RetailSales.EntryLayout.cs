/*
 * Lays out and wires event handlers for the totals row, the item-entry grid and the help bar.
 */
namespace Welsaren
{
    public partial class RetailSales : System.Windows.Forms.Form
    {
        /// <summary>
        /// The controls must already be created, since this only sets their properties, cells and
        /// handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetailSales));
            //................
            // lblLessRs
            //................
            this.lblLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLessRs.Margin = new System.Windows.Forms.Padding(0);
            this.lblLessRs.Name = "lblLessRs";
            this.lblLessRs.Size = new System.Drawing.Size(47, 24);
            this.lblLessRs.TabIndex = 228;
            this.lblLessRs.Tag = "0";
            this.lblLessRs.Text = "Less [Amt]";

            //................
            // lblLessPercentage
            //................
            this.lblLessPercentage.AutoSize = true;
            this.lblLessPercentage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLessPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLessPercentage.Location = new System.Drawing.Point(602, 2);
            this.lblLessPercentage.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.lblLessPercentage.Name = "lblLessPercentage";
            this.lblLessPercentage.Size = new System.Drawing.Size(53, 21);
            this.lblLessPercentage.TabIndex = 226;
            this.lblLessPercentage.Text = "Less [%]";
            this.lblLessPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //................
            // txtLessRate
            //................
            this.txtLessRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRate.Location = new System.Drawing.Point(601, 27);
            this.txtLessRate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.txtLessRate.MaxLength = 6;
            this.txtLessRate.Name = "txtLessRate";
            this.txtLessRate.ReadOnly = true;
            this.txtLessRate.Size = new System.Drawing.Size(54, 22);
            this.txtLessRate.TabIndex = 227;
            this.txtLessRate.Tag = "0";
            this.txtLessRate.Text = "0.00";
            this.txtLessRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLessRate.TextChanged += new System.EventHandler(this.txtLessRate_TextChanged);
            this.txtLessRate.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtLessRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtLessRate.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // lblExpense2
            //................
            this.lblExpense2.AutoSize = true;
            this.lblExpense2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.lblExpense2, 3);
            this.lblExpense2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpense2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpense2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblExpense2.Location = new System.Drawing.Point(442, 2);
            this.lblExpense2.Margin = new System.Windows.Forms.Padding(1);
            this.lblExpense2.Name = "lblExpense2";
            this.lblExpense2.Size = new System.Drawing.Size(157, 22);
            this.lblExpense2.TabIndex = 224;
            this.lblExpense2.Text = "Expenses 2";
            this.lblExpense2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //................
            // txtExpense
            //................
            this.txtExpense.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtExpense.Location = new System.Drawing.Point(362, 27);
            this.txtExpense.Margin = new System.Windows.Forms.Padding(1);
            this.txtExpense.MaxLength = 8;
            this.txtExpense.Name = "txtExpense";
            this.txtExpense.Size = new System.Drawing.Size(77, 22);
            this.txtExpense.TabIndex = 258;
            this.txtExpense.Tag = "0";
            this.txtExpense.Text = "0.00";
            this.txtExpense.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtExpense, "Load/Transporting Charges Collected");
            this.txtExpense.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtExpense.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtExpense.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // lblExpense
            //................
            this.lblExpense.AutoSize = true;
            this.lblExpense.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.lblExpense, 2);
            this.lblExpense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpense.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblExpense.Location = new System.Drawing.Point(282, 2);
            this.lblExpense.Margin = new System.Windows.Forms.Padding(1);
            this.lblExpense.Name = "lblExpense";
            this.lblExpense.Size = new System.Drawing.Size(157, 22);
            this.lblExpense.TabIndex = 224;
            this.lblExpense.Tag = "0";
            this.lblExpense.Text = "Expenses 1";
            this.lblExpense.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //................
            // btnClear
            //................
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.Red;
            this.btnClear.Location = new System.Drawing.Point(362, 79);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(77, 31);
            this.btnClear.TabIndex = 197;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            //................
            // chkCess
            //................
            this.chkCess.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.chkCess.AutoSize = true;
            this.chkCess.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.chkCess, 2);
            this.chkCess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.chkCess.Location = new System.Drawing.Point(84, 5);
            this.chkCess.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.chkCess.Name = "chkCess";
            this.chkCess.Size = new System.Drawing.Size(116, 17);
            this.chkCess.TabIndex = 265;
            this.chkCess.Tag = "0";
            this.chkCess.Text = "Collect Cess";
            this.chkCess.UseVisualStyleBackColor = false;
            //................
            // chkB2b
            //................
            this.chkB2b.AutoSize = true;
            this.chkB2b.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkB2b.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB2b.ForeColor = System.Drawing.Color.Navy;
            this.chkB2b.Location = new System.Drawing.Point(3, 56);
            this.chkB2b.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkB2b.Name = "chkB2b";
            this.chkB2b.Size = new System.Drawing.Size(77, 21);
            this.chkB2b.TabIndex = 265;
            this.chkB2b.Tag = "0";
            this.chkB2b.Text = "B2B/C Bill";
            this.toolTip1.SetToolTip(this.chkB2b, "See, Main Settings-> Put Tick against [B2B/C Bill] in Sales Page");
            this.chkB2b.UseVisualStyleBackColor = true;
            //................
            // btnQuickSale
            //................
            this.btnQuickSale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuickSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickSale.ForeColor = System.Drawing.Color.DarkRed;
            this.btnQuickSale.Location = new System.Drawing.Point(201, 1);
            this.btnQuickSale.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickSale.Name = "btnQuickSale";
            this.btnQuickSale.Size = new System.Drawing.Size(79, 24);
            this.btnQuickSale.TabIndex = 219;
            this.btnQuickSale.Tag = "0";
            this.btnQuickSale.Text = "Quick Retail [F12]";
            this.toolTip1.SetToolTip(this.btnQuickSale, "[Always Retail Page is Loaded, even if called from Whole Sales Page]");
            this.btnQuickSale.UseVisualStyleBackColor = true;
            this.btnQuickSale.Visible = false;
            this.btnQuickSale.Click += new System.EventHandler(this.btnQuickSale_Click);
            this.btnQuickSale.MouseHover += new System.EventHandler(this.btnEntryNo_MouseHover);
            //................
            // cmbMode
            //................
            this.cmbMode.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(282, 30);
            this.cmbMode.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(77, 21);
            this.cmbMode.TabIndex = 22251;
            this.cmbMode.Tag = "CASH";
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            //................
            // txtDmgTotal
            //................
            this.txtDmgTotal.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDmgTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDmgTotal.Location = new System.Drawing.Point(202, 57);
            this.txtDmgTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtDmgTotal.Name = "txtDmgTotal";
            this.txtDmgTotal.ReadOnly = true;
            this.txtDmgTotal.Size = new System.Drawing.Size(77, 21);
            this.txtDmgTotal.TabIndex = 258;
            this.txtDmgTotal.Tag = "0";
            this.txtDmgTotal.Text = "0.00";
            this.txtDmgTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDmgTotal.Visible = false;
            this.txtDmgTotal.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtDmgTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtDmgTotal.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // lblGrandTotal
            //................
            this.lblGrandTotal.BackColor = System.Drawing.Color.Gray;
            this.lblGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBottom.SetColumnSpan(this.lblGrandTotal, 3);
            this.lblGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = System.Drawing.Color.Yellow;
            this.lblGrandTotal.Location = new System.Drawing.Point(657, 56);
            this.lblGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.tabBottom.SetRowSpan(this.lblGrandTotal, 2);
            this.lblGrandTotal.Size = new System.Drawing.Size(149, 55);
            this.lblGrandTotal.TabIndex = 256;
            this.lblGrandTotal.Tag = "Arial";
            this.lblGrandTotal.Text = "0.00";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //................
            // lblCurrency
            //................
            this.lblCurrency.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.lblCurrency, 2);
            this.lblCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.ForeColor = System.Drawing.Color.Purple;
            this.lblCurrency.Location = new System.Drawing.Point(521, 56);
            this.lblCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(135, 21);
            this.lblCurrency.TabIndex = 188;
            this.lblCurrency.Tag = "0";
            this.lblCurrency.Text = "Payment Received [F9]";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //................
            // txtCurrency
            //................
            this.txtCurrency.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tabBottom.SetColumnSpan(this.txtCurrency, 2);
            this.txtCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrency.ForeColor = System.Drawing.Color.Black;
            this.txtCurrency.Location = new System.Drawing.Point(521, 78);
            this.txtCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.txtCurrency.MaxLength = 12;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(135, 29);
            this.txtCurrency.TabIndex = 181;
            this.txtCurrency.Tag = "0";
            this.txtCurrency.Text = "0.00";
            this.txtCurrency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrency.TextChanged += new System.EventHandler(this.txtCurrency_TextChanged);
            this.txtCurrency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCurrency_PreviewKeyDown);
            this.txtCurrency.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtCurrency.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // cmbBank
            //................
            this.cmbBank.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tabBottom.SetColumnSpan(this.cmbBank, 2);
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.Enabled = false;
            this.cmbBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new System.Drawing.Point(442, 30);
            this.cmbBank.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(77, 21);
            this.cmbBank.TabIndex = 22251;
            this.cmbBank.MouseEnter += new System.EventHandler(this.g1_Click);
            //................
            // lblBankCharges
            //................
            this.lblBankCharges.AutoSize = true;
            this.lblBankCharges.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.lblBankCharges, 4);
            this.lblBankCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankCharges.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblBankCharges.Location = new System.Drawing.Point(281, 56);
            this.lblBankCharges.Margin = new System.Windows.Forms.Padding(0);
            this.lblBankCharges.Name = "lblBankCharges";
            this.lblBankCharges.Size = new System.Drawing.Size(239, 21);
            this.lblBankCharges.TabIndex = 224;
            this.lblBankCharges.Tag = "Bank Charges";
            this.lblBankCharges.Text = "Bank Charges Collected && Paid to Bank";
            this.lblBankCharges.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //................
            // txtBankCharges
            //................
            this.txtBankCharges.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtBankCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBankCharges.Location = new System.Drawing.Point(442, 79);
            this.txtBankCharges.Margin = new System.Windows.Forms.Padding(1);
            this.txtBankCharges.Name = "txtBankCharges";
            this.txtBankCharges.ReadOnly = true;
            this.txtBankCharges.Size = new System.Drawing.Size(37, 22);
            this.txtBankCharges.TabIndex = 258;
            this.txtBankCharges.Tag = "0";
            this.txtBankCharges.Text = "0.00";
            this.txtBankCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBankCharges.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtBankCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtBankCharges.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // txtBankCharges2
            //................
            this.txtBankCharges2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtBankCharges2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBankCharges2.Location = new System.Drawing.Point(482, 79);
            this.txtBankCharges2.Margin = new System.Windows.Forms.Padding(1);
            this.txtBankCharges2.Name = "txtBankCharges2";
            this.txtBankCharges2.ReadOnly = true;
            this.txtBankCharges2.Size = new System.Drawing.Size(37, 22);
            this.txtBankCharges2.TabIndex = 258;
            this.txtBankCharges2.Tag = "0";
            this.txtBankCharges2.Text = "0.00";
            this.txtBankCharges2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBankCharges2.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtBankCharges2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtBankCharges2.Enter += new System.EventHandler(this.txtFee_Enter);
            //................
            // lblStock
            //................
            this.lblStock.AutoSize = true;
            this.lblStock.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabBottom.SetColumnSpan(this.lblStock, 2);
            this.lblStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.ForeColor = System.Drawing.Color.Green;
            this.lblStock.Location = new System.Drawing.Point(81, 56);
            this.lblStock.Margin = new System.Windows.Forms.Padding(0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(119, 21);
            this.lblStock.TabIndex = 22239;
            this.lblStock.Tag = "0";
            this.lblStock.Text = "Stock";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //................
            // chkAuto
            //................
            this.chkAuto.AutoSize = true;
            this.chkAuto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tabBottom.SetColumnSpan(this.chkAuto, 2);
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Enabled = false;
            this.chkAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkAuto.Location = new System.Drawing.Point(140, 29);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(137, 23);
            this.chkAuto.TabIndex = 261;
            this.chkAuto.Text = "Auto Increment Ref No";
            this.chkAuto.UseVisualStyleBackColor = false;
            this.chkAuto.Visible = false;
            //................
            // lblAdv0
            //................
            this.lblAdv0.AutoSize = true;
            this.lblAdv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdv0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdv0.Location = new System.Drawing.Point(705, 1);
            this.lblAdv0.Margin = new System.Windows.Forms.Padding(0);
            this.lblAdv0.Name = "lblAdv0";
            this.lblAdv0.Size = new System.Drawing.Size(31, 24);
            this.lblAdv0.TabIndex = 228;
            this.lblAdv0.Tag = "0";
            this.lblAdv0.Text = "Adv";
            this.lblAdv0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            //................
            // lblAdv
            //................
            this.lblAdv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdv.AutoSize = true;
            this.lblAdv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdv.Location = new System.Drawing.Point(705, 42);
            this.lblAdv.Margin = new System.Windows.Forms.Padding(0);
            this.lblAdv.Name = "lblAdv";
            this.lblAdv.Size = new System.Drawing.Size(31, 13);
            this.lblAdv.TabIndex = 228;
            this.lblAdv.Tag = "0";
            this.lblAdv.Text = "0.00";
            this.lblAdv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // panel11
            //
            this.panel11.Controls.Add(this.lblHover);
            this.panel11.Controls.Add(this.lblRetunHelp);
            this.panel11.Controls.Add(this.lblLogOn);
            this.panel11.Controls.Add(this.lblHelp);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(1, 520);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(807, 26);
            this.panel11.TabIndex = 1;
            //
            // lblHover
            //
            this.lblHover.AutoSize = true;
            this.lblHover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHover.ForeColor = System.Drawing.Color.Purple;
            this.lblHover.Location = new System.Drawing.Point(0, 0);
            this.lblHover.Margin = new System.Windows.Forms.Padding(0);
            this.lblHover.Name = "lblHover";
            this.lblHover.Size = new System.Drawing.Size(700, 15);
            this.lblHover.TabIndex = 22237;
            this.lblHover.Text = "Type Code of Items [A/B] under  Code && press Enter key. Select Item by moving Ar" +
                "row Key Up/Down [Cash Bill to Regd Customer]";
            this.lblHover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblRetunHelp
            //
            this.lblRetunHelp.AutoSize = true;
            this.lblRetunHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblRetunHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetunHelp.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRetunHelp.Location = new System.Drawing.Point(104, 5);
            this.lblRetunHelp.Name = "lblRetunHelp";
            this.lblRetunHelp.Size = new System.Drawing.Size(692, 16);
            this.lblRetunHelp.TabIndex = 22238;
            this.lblRetunHelp.Text = "If full Items are to be returned, type in Invoice/Ref No and click Search [Indivi" +
                "dual Items, Type in Code and Proceed..]";
            this.lblRetunHelp.Visible = false;
            //
            // lblLogOn
            //
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogOn.ForeColor = System.Drawing.Color.Red;
            this.lblLogOn.Location = new System.Drawing.Point(6, 5);
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Size = new System.Drawing.Size(260, 16);
            this.lblLogOn.TabIndex = 22239;
            this.lblLogOn.Text = "Logon to HO/BRANCH for Data Entry";
            this.lblLogOn.Visible = false;
            //
            // lblHelp
            //
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.Black;
            this.lblHelp.Location = new System.Drawing.Point(0, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(807, 26);
            this.lblHelp.TabIndex = 22240;
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelp.Visible = false;
            //
            // tabMiddle
            //
            this.tabMiddle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabMiddle.ColumnCount = 22;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.441423F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.110706F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.233347F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.712162F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.709834F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.613404F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.620799F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.419969F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.418174F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.416267F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.300963F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.782828F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.76353F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.967868F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.935738F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.620799F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.709834F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.709834F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.706324F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.709835F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.571393F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.524965F));

            // controls
            this.tabMiddle.Controls.Add(this.txtMrp, 9, 1);
            this.tabMiddle.Controls.Add(this.txtBn, 10, 1);
            this.tabMiddle.Controls.Add(this.lblBh, 5, 0);
            this.tabMiddle.Controls.Add(this.txtBh, 5, 1);
            this.tabMiddle.Controls.Add(this.cmbUt, 11, 1);
            this.tabMiddle.Controls.Add(this.lblSl, 1, 0);
            this.tabMiddle.Controls.Add(this.lblCc, 15, 0);
            this.tabMiddle.Controls.Add(this.txtFr, 19, 1);
            this.tabMiddle.Controls.Add(this.txtDr, 13, 1);
            this.tabMiddle.Controls.Add(this.lblIc, 2, 0);
            this.tabMiddle.Controls.Add(this.lblUt, 11, 0);
            this.tabMiddle.Controls.Add(this.txtTx, 17, 1);
            this.tabMiddle.Controls.Add(this.lblQy, 4, 0);
            this.tabMiddle.Controls.Add(this.lblFr, 19, 0);
            this.tabMiddle.Controls.Add(this.txtDc, 16, 1);
            this.tabMiddle.Controls.Add(this.txtIt, 12, 1);
            this.tabMiddle.Controls.Add(this.lblTx, 17, 0);
            this.tabMiddle.Controls.Add(this.lblAm, 14, 0);
            this.tabMiddle.Controls.Add(this.lblDr, 13, 0);
            this.tabMiddle.Controls.Add(this.lblIt, 12, 0);
            this.tabMiddle.Controls.Add(this.lblDc, 16, 0);
            this.tabMiddle.Controls.Add(this.txtSl, 1, 1);
            this.tabMiddle.Controls.Add(this.txtCc, 15, 1);
            this.tabMiddle.Controls.Add(this.txtIc, 2, 1);
            this.tabMiddle.Controls.Add(this.txtQy, 4, 1);
            this.tabMiddle.Controls.Add(this.txtAm, 14, 1);
            this.tabMiddle.Controls.Add(this.pnlMiddle, 0, 2);
            this.tabMiddle.Controls.Add(this.lblRt, 8, 0);
            this.tabMiddle.Controls.Add(this.txtRt, 8, 1);

            this.tabMiddle.Controls.Add(this.lblEy, 6, 0);
            this.tabMiddle.Controls.Add(this.txtEy, 6, 1);

            this.tabMiddle.Controls.Add(this.panel10, 0, 3);
            this.tabMiddle.Controls.Add(this.lblCyl, 20, 0);
            this.tabMiddle.Controls.Add(this.txtCyl, 20, 1);
            this.tabMiddle.Controls.Add(this.lblDmg, 21, 0);
            this.tabMiddle.Controls.Add(this.txtDmg, 21, 1);
            this.tabMiddle.Controls.Add(this.btnPlus, 0, 0);
            this.tabMiddle.Controls.Add(this.lblCr, 7, 0);
            this.tabMiddle.Controls.Add(this.txtCr, 7, 1);
            this.tabMiddle.Controls.Add(this.lblCs, 18, 0);
            this.tabMiddle.Controls.Add(this.txtCs, 18, 1);
            this.tabMiddle.Controls.Add(this.lblBn, 10, 0);
            this.tabMiddle.Controls.Add(this.lblBag, 3, 0);
            this.tabMiddle.Controls.Add(this.txtBag, 3, 1);
            this.tabMiddle.Controls.Add(this.lblMrp, 9, 0);
            // properties

            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMiddle.Location = new System.Drawing.Point(1, 218);
            this.tabMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.RowCount = 4;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMiddle.Size = new System.Drawing.Size(807, 301);
            this.tabMiddle.TabIndex = 0;

            //
            // txtMrp
            //
            this.txtMrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMrp.Location = new System.Drawing.Point(299, 31);
            this.txtMrp.Margin = new System.Windows.Forms.Padding(0);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.ReadOnly = true;
            this.txtMrp.Size = new System.Drawing.Size(42, 22);
            this.txtMrp.TabIndex = 22268;
            this.txtMrp.Tag = "0";
            this.txtMrp.Text = "0.00";
            this.txtMrp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMrp.Leave += new System.EventHandler(this.txtMrp_Leave);
            this.txtMrp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMrp_KeyUp);
            this.txtMrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMrp_KeyPress);
            this.txtMrp.Enter += new System.EventHandler(this.txtMrp_Enter);
            //
            // txtBn
            //
            this.txtBn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBn.Location = new System.Drawing.Point(342, 31);
            this.txtBn.Margin = new System.Windows.Forms.Padding(0);
            this.txtBn.Name = "txtBn";
            this.txtBn.Size = new System.Drawing.Size(33, 21);
            this.txtBn.TabIndex = 22252;
            this.txtBn.Tag = "0";
            this.txtBn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBn, "[To Copy Repeating Inv Nos Down, Press +]");
            this.txtBn.Leave += new System.EventHandler(this.txtUt_Leave);
            this.txtBn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            //
            // lblBh
            //
            this.lblBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBh.ForeColor = System.Drawing.Color.Black;
            this.lblBh.Location = new System.Drawing.Point(139, 1);
            this.lblBh.Margin = new System.Windows.Forms.Padding(0);
            this.lblBh.Name = "lblBh";
            this.lblBh.Size = new System.Drawing.Size(44, 29);
            this.lblBh.TabIndex = 22244;
            this.lblBh.Tag = "0";
            this.lblBh.Text = "Batch ->";
            this.lblBh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtBh
            //
            this.txtBh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBh.Location = new System.Drawing.Point(139, 31);
            this.txtBh.Margin = new System.Windows.Forms.Padding(0);
            this.txtBh.Name = "txtBh";
            this.txtBh.Size = new System.Drawing.Size(44, 22);
            this.txtBh.TabIndex = 22244;
            this.txtBh.Tag = "0";
            this.txtBh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBh, "[Press Esc to Hide List, Right Arrow ->> to Move Right]");
            this.txtBh.Leave += new System.EventHandler(this.txtBh_Leave);
            this.txtBh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtBh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBh_KeyPress);
            //
            // cmbUt
            //
            this.cmbUt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUt.FormattingEnabled = true;
            this.cmbUt.Location = new System.Drawing.Point(377, 32);
            this.cmbUt.Margin = new System.Windows.Forms.Padding(1);
            this.cmbUt.Name = "cmbUt";
            this.cmbUt.Size = new System.Drawing.Size(35, 21);
            this.cmbUt.TabIndex = 248;
            this.cmbUt.Tag = "0";
            this.cmbUt.SelectedIndexChanged += new System.EventHandler(this.cmbUt_SelectedIndexChanged);
            //
            // lblSl
            //
            this.lblSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSl.ForeColor = System.Drawing.Color.Black;
            this.lblSl.Location = new System.Drawing.Point(13, 1);
            this.lblSl.Margin = new System.Windows.Forms.Padding(0);
            this.lblSl.Name = "lblSl";
            this.lblSl.Size = new System.Drawing.Size(16, 29);
            this.lblSl.TabIndex = 175;
            this.lblSl.Text = "S#";
            this.lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblCc
            //
            this.lblCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCc.ForeColor = System.Drawing.Color.Black;
            this.lblCc.Location = new System.Drawing.Point(593, 1);
            this.lblCc.Margin = new System.Windows.Forms.Padding(0);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(28, 29);
            this.lblCc.TabIndex = 22233;
            this.lblCc.Tag = "0";
            this.lblCc.Text = "Part No";
            this.lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtFr
            //
            this.txtFr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFr.Location = new System.Drawing.Point(712, 31);
            this.txtFr.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtFr.Name = "txtFr";
            this.txtFr.Size = new System.Drawing.Size(27, 22);
            this.txtFr.TabIndex = 255;
            this.txtFr.Tag = "0";
            this.txtFr.Text = "/";
            this.txtFr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFr.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtFr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtFr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtFr.Enter += new System.EventHandler(this.txtQy_Enter);
            //
            // txtDr
            //
            this.txtDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDr.Location = new System.Drawing.Point(522, 31);
            this.txtDr.Margin = new System.Windows.Forms.Padding(0);
            this.txtDr.Name = "txtDr";
            this.txtDr.ReadOnly = true;
            this.txtDr.Size = new System.Drawing.Size(23, 22);
            this.txtDr.TabIndex = 253;
            this.txtDr.Tag = "0.00";
            this.txtDr.Text = "0.00";
            this.txtDr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtDr, "[After Changing Discount %, Press TAB KEY]");
            this.txtDr.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtDr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtDr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDr.Enter += new System.EventHandler(this.txtQy_Enter);
            //
            // lblIc
            //
            this.lblIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIc.ForeColor = System.Drawing.Color.Black;
            this.lblIc.Location = new System.Drawing.Point(30, 1);
            this.lblIc.Margin = new System.Windows.Forms.Padding(0);
            this.lblIc.Name = "lblIc";
            this.lblIc.Size = new System.Drawing.Size(48, 29);
            this.lblIc.TabIndex = 179;
            this.lblIc.Text = "Code/Name [eK]";
            this.lblIc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblUt
            //
            this.lblUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUt.ForeColor = System.Drawing.Color.Black;
            this.lblUt.Location = new System.Drawing.Point(376, 1);
            this.lblUt.Margin = new System.Windows.Forms.Padding(0);
            this.lblUt.Name = "lblUt";
            this.lblUt.Size = new System.Drawing.Size(37, 29);
            this.lblUt.TabIndex = 258;
            this.lblUt.Text = "Unit";
            this.lblUt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // txtTx
            //
            this.txtTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTx.Location = new System.Drawing.Point(652, 31);
            this.txtTx.Margin = new System.Windows.Forms.Padding(0);
            this.txtTx.Name = "txtTx";
            this.txtTx.ReadOnly = true;
            this.txtTx.Size = new System.Drawing.Size(29, 22);
            this.txtTx.TabIndex = 187;
            this.txtTx.Text = "0.00";
            this.txtTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblQy
            //
            this.lblQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQy.ForeColor = System.Drawing.Color.Black;
            this.lblQy.Location = new System.Drawing.Point(109, 1);
            this.lblQy.Margin = new System.Windows.Forms.Padding(0);
            this.lblQy.Name = "lblQy";
            this.lblQy.Size = new System.Drawing.Size(29, 29);
            this.lblQy.TabIndex = 181;
            this.lblQy.Text = "Qty";
            this.lblQy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblFr
            //
            this.lblFr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFr.ForeColor = System.Drawing.Color.Black;
            this.lblFr.Location = new System.Drawing.Point(712, 1);
            this.lblFr.Margin = new System.Windows.Forms.Padding(0);
            this.lblFr.Name = "lblFr";
            this.lblFr.Size = new System.Drawing.Size(29, 29);
            this.lblFr.TabIndex = 256;
            this.lblFr.Tag = "0";
            this.lblFr.Text = "Free";
            this.lblFr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtDc
            //
            this.txtDc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDc.Location = new System.Drawing.Point(622, 31);
            this.txtDc.Margin = new System.Windows.Forms.Padding(0);
            this.txtDc.Name = "txtDc";
            this.txtDc.ReadOnly = true;
            this.txtDc.Size = new System.Drawing.Size(29, 22);
            this.txtDc.TabIndex = 9;
            this.txtDc.Tag = "0";
            this.txtDc.Text = "0.00";
            this.txtDc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtDc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtDc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDc.Enter += new System.EventHandler(this.txtQy_Enter);
            //
            // txtIt
            //
            this.txtIt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIt.Location = new System.Drawing.Point(414, 31);
            this.txtIt.Margin = new System.Windows.Forms.Padding(0);
            this.txtIt.Name = "txtIt";
            this.txtIt.ReadOnly = true;
            this.txtIt.Size = new System.Drawing.Size(107, 22);
            this.txtIt.TabIndex = 184;
            this.txtIt.Tag = "0";
            //
            // lblTx
            //
            this.lblTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx.ForeColor = System.Drawing.Color.Black;
            this.lblTx.Location = new System.Drawing.Point(652, 1);
            this.lblTx.Margin = new System.Windows.Forms.Padding(0);
            this.lblTx.Name = "lblTx";
            this.lblTx.Size = new System.Drawing.Size(29, 29);
            this.lblTx.TabIndex = 188;
            this.lblTx.Text = "Taxes";
            this.lblTx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblAm
            //
            this.lblAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAm.ForeColor = System.Drawing.Color.Black;
            this.lblAm.Location = new System.Drawing.Point(546, 1);
            this.lblAm.Margin = new System.Windows.Forms.Padding(0);
            this.lblAm.Name = "lblAm";
            this.lblAm.Size = new System.Drawing.Size(46, 29);
            this.lblAm.TabIndex = 183;
            this.lblAm.Tag = "1";
            this.lblAm.Text = "Amount";
            this.lblAm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblDr
            //
            this.lblDr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDr.ForeColor = System.Drawing.Color.Purple;
            this.lblDr.Location = new System.Drawing.Point(522, 8);
            this.lblDr.Margin = new System.Windows.Forms.Padding(0);
            this.lblDr.Name = "lblDr";
            this.lblDr.Size = new System.Drawing.Size(23, 22);
            this.lblDr.TabIndex = 254;
            this.lblDr.Tag = "0";
            this.lblDr.Text = "D[%]";
            this.lblDr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            //
            // lblIt
            //
            this.lblIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIt.ForeColor = System.Drawing.Color.Black;
            this.lblIt.Location = new System.Drawing.Point(414, 1);
            this.lblIt.Margin = new System.Windows.Forms.Padding(0);
            this.lblIt.Name = "lblIt";
            this.lblIt.Size = new System.Drawing.Size(107, 29);
            this.lblIt.TabIndex = 185;
            this.lblIt.Tag = "0";
            this.lblIt.Text = "Product Name";
            this.lblIt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // lblDc
            //
            this.lblDc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDc.ForeColor = System.Drawing.Color.Black;
            this.lblDc.Location = new System.Drawing.Point(622, 1);
            this.lblDc.Margin = new System.Windows.Forms.Padding(0);
            this.lblDc.Name = "lblDc";
            this.lblDc.Size = new System.Drawing.Size(29, 29);
            this.lblDc.TabIndex = 22244;
            this.lblDc.Tag = "0";
            this.lblDc.Text = "Disct";
            this.lblDc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtSl
            //
            this.txtSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl.Enabled = false;
            this.txtSl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSl.Location = new System.Drawing.Point(13, 31);
            this.txtSl.Margin = new System.Windows.Forms.Padding(0);
            this.txtSl.Name = "txtSl";
            this.txtSl.ReadOnly = true;
            this.txtSl.Size = new System.Drawing.Size(16, 26);
            this.txtSl.TabIndex = 2;
            this.txtSl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtCc
            //
            this.txtCc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCc.Location = new System.Drawing.Point(593, 31);
            this.txtCc.Margin = new System.Windows.Forms.Padding(0);
            this.txtCc.Name = "txtCc";
            this.txtCc.ReadOnly = true;
            this.txtCc.Size = new System.Drawing.Size(28, 22);
            this.txtCc.TabIndex = 22234;
            this.txtCc.Tag = "0";
            this.txtCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtIc
            //
            this.txtIc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIc.Location = new System.Drawing.Point(30, 31);
            this.txtIc.Margin = new System.Windows.Forms.Padding(0);
            this.txtIc.Name = "txtIc";
            this.txtIc.Size = new System.Drawing.Size(48, 22);
            this.txtIc.TabIndex = 0;
            this.txtIc.TabStop = false;
            this.txtIc.Tag = "1";
            this.txtIc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtIc, "[Press Esc to Hide List]");
            this.txtIc.WordWrap = false;
            this.txtIc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtIc_PreviewKeyDown);
            this.txtIc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtIc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIc_KeyPress);
            this.txtIc.Enter += new System.EventHandler(this.txtIc_Enter);
            //
            // txtQy
            //
            this.txtQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQy.Location = new System.Drawing.Point(109, 31);
            this.txtQy.Margin = new System.Windows.Forms.Padding(0);
            this.txtQy.Name = "txtQy";
            this.txtQy.Size = new System.Drawing.Size(29, 22);
            this.txtQy.TabIndex = 5;
            this.txtQy.Tag = "0";
            this.txtQy.Text = "0.00";
            this.txtQy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtQy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            //
            // txtAm
            //
            this.txtAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAm.Location = new System.Drawing.Point(546, 31);
            this.txtAm.Margin = new System.Windows.Forms.Padding(0);
            this.txtAm.Name = "txtAm";
            this.txtAm.ReadOnly = true;
            this.txtAm.Size = new System.Drawing.Size(46, 22);
            this.txtAm.TabIndex = 10;
            this.txtAm.Tag = "0";
            this.txtAm.Text = "0.00";
            this.txtAm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAm.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtAm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAm_KeyPress);
            this.txtAm.Enter += new System.EventHandler(this.txtQy_Enter);

            // pnlMiddle
            //
            this.tabMiddle.SetColumnSpan(this.pnlMiddle, 22);
            this.pnlMiddle.Controls.Add(this.lvwPrescription);
            this.pnlMiddle.Controls.Add(this.lvwBatchNos);
            this.pnlMiddle.Controls.Add(this.lvwDetails);
            this.pnlMiddle.Controls.Add(this.g1);

            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(1, 61);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(805, 207);
            this.pnlMiddle.TabIndex = 22235;

            //
            // lvwPrescription
            //
            this.lvwPrescription.BackColor = System.Drawing.Color.AliceBlue;
            this.lvwPrescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwPrescription.ForeColor = System.Drawing.Color.Black;
            this.lvwPrescription.Location = new System.Drawing.Point(49, 170);
            this.lvwPrescription.Name = "lvwPrescription";
            this.lvwPrescription.Size = new System.Drawing.Size(726, 123);
            this.lvwPrescription.TabIndex = 22255;
            this.lvwPrescription.UseCompatibleStateImageBehavior = false;
            this.lvwPrescription.View = System.Windows.Forms.View.Details;
            this.lvwPrescription.Visible = false;
            this.lvwPrescription.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwPrescription_MouseClick);

            //
            // lvwBatchNos
            //
            this.lvwBatchNos.BackColor = System.Drawing.Color.AliceBlue;
            this.lvwBatchNos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwBatchNos.ForeColor = System.Drawing.Color.Black;
            this.lvwBatchNos.Location = new System.Drawing.Point(242, 3);
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.Size = new System.Drawing.Size(300, 161);
            this.lvwBatchNos.TabIndex = 225;
            this.lvwBatchNos.TabStop = false;
            this.lvwBatchNos.UseCompatibleStateImageBehavior = false;
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwBatchNos_MouseClick);
            this.lvwBatchNos.Leave += new System.EventHandler(this.lvwBatchNos_Leave);
            this.lvwBatchNos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.MouseHover += new System.EventHandler(this.lvwDetails_MouseHover);
            this.lvwBatchNos.MouseLeave += new System.EventHandler(this.txtIc_MouseHover);
            //
            // lblRt
            //
            this.lblRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRt.ForeColor = System.Drawing.Color.Black;
            this.lblRt.Location = new System.Drawing.Point(256, 1);
            this.lblRt.Margin = new System.Windows.Forms.Padding(0);
            this.lblRt.Name = "lblRt";
            this.lblRt.Size = new System.Drawing.Size(42, 29);
            this.lblRt.TabIndex = 183;
            this.lblRt.Tag = "0";
            this.lblRt.Text = "Rate";
            this.lblRt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtRt
            //
            this.txtRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRt.Location = new System.Drawing.Point(256, 31);
            this.txtRt.Margin = new System.Windows.Forms.Padding(0);
            this.txtRt.Name = "txtRt";
            this.txtRt.ReadOnly = true;
            this.txtRt.Size = new System.Drawing.Size(42, 22);
            this.txtRt.TabIndex = 6;
            this.txtRt.Tag = "0";
            this.txtRt.Text = "0.00";
            this.txtRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRt.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtRt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtRt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtRt.Enter += new System.EventHandler(this.txtQy_Enter);
            //
            // lblEy
            //
            this.lblEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEy.ForeColor = System.Drawing.Color.Black;
            this.lblEy.Location = new System.Drawing.Point(184, 1);
            this.lblEy.Margin = new System.Windows.Forms.Padding(0);
            this.lblEy.Name = "lblEy";
            this.lblEy.Size = new System.Drawing.Size(28, 29);
            this.lblEy.TabIndex = 183;
            this.lblEy.Text = "Expiry";
            this.lblEy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtEy
            //
            this.txtEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEy.Location = new System.Drawing.Point(184, 31);
            this.txtEy.Margin = new System.Windows.Forms.Padding(0);
            this.txtEy.Name = "txtEy";
            this.txtEy.Size = new System.Drawing.Size(28, 22);
            this.txtEy.TabIndex = 220;
            this.txtEy.Text = "00/00";
            this.txtEy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEy.Leave += new System.EventHandler(this.txtEy_Leave);
            this.txtEy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);

            //
            // panel10
            //
            this.tabMiddle.SetColumnSpan(this.panel10, 22);
            this.panel10.Controls.Add(this.lblPkt);
            this.panel10.Controls.Add(this.lblKg);
            this.panel10.Controls.Add(this.lnkHelp);
            this.panel10.Controls.Add(this.optNameM);
            this.panel10.Controls.Add(this.optNameS);
            this.panel10.Controls.Add(this.optPartNo);
            this.panel10.Controls.Add(this.optCode);
            this.panel10.Controls.Add(this.chkZeroStock);
            this.panel10.Controls.Add(this.chkExpired);
            this.panel10.Controls.Add(this.g2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(1, 269);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(805, 31);
            this.panel10.TabIndex = 22245;
            //
            // lblPkt
            //
            this.lblPkt.AutoSize = true;
            this.lblPkt.Location = new System.Drawing.Point(670, 6);
            this.lblPkt.Name = "lblPkt";
            this.lblPkt.Size = new System.Drawing.Size(30, 16);
            this.lblPkt.TabIndex = 22253;
            this.lblPkt.Text = "Pkt";
            this.lblPkt.Visible = false;
            //
            // lblKg
            //
            this.lblKg.AutoSize = true;
            this.lblKg.Location = new System.Drawing.Point(593, 5);
            this.lblKg.Name = "lblKg";
            this.lblKg.Size = new System.Drawing.Size(26, 16);
            this.lblKg.TabIndex = 22253;
            this.lblKg.Text = "Kg";
            this.lblKg.Visible = false;
            //
            // lnkHelp
            //
            this.lnkHelp.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.BackColor = System.Drawing.Color.Transparent;
            this.lnkHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHelp.Location = new System.Drawing.Point(756, 8);
            this.lnkHelp.Margin = new System.Windows.Forms.Padding(1);
            this.lnkHelp.Name = "lnkHelp";
        }
    }
}
