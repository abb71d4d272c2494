using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;
using System.Media;

namespace Welsaren
{
    public partial class RetailSales2 : System.Windows.Forms.Form
    {
            //NOTE: The following procedure is required by the Windows Form Designer
            //It can be modified using the Windows Form Designer.  
            //Do not modify it using the code editor.

            private void InitializeComponentPart4()
            {
                tabMain42.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                tabMain42.ColumnCount = 1;
                tabMain42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            
                tabMain42.Controls.Add(tabMiddle42, 0, 1);
                tabMain42.Controls.Add(tableLayoutPanel4, 0, 0);
                tabMain42.Controls.Add(tableLayoutPanel7, 0, 3);
                tabMain42.Controls.Add(tableLayoutPanel8, 0, 2);
                tabMain42.Controls.Add(tabServiceSub, 0, 4);
                tabMain42.Dock = DockStyle.Fill;
                tabMain42.Location = new System.Drawing.Point(0, 0);
                tabMain42.Name = "tabMain42";
                tabMain42.RowCount = 5;

                tabMain42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
                tabMain42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
                tabMain42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
                tabMain42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36F));
                tabMain42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));

                tabMain42.Size = new System.Drawing.Size(1012, 660);
                tabMain42.TabIndex = 238;

                tabMiddle42.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                tabMiddle42.ColumnCount = 9;
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
                tabMiddle42.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
                tabMiddle42.Controls.Add(this.txtRemarks42, 0, 6);
                tabMiddle42.Controls.Add(lblCustDetails42, 0, 8);
                tabMiddle42.Controls.Add(txtOutTime42, 7, 7);
                tabMiddle42.Controls.Add(linkLabel5, 7, 6);
                tabMiddle42.Controls.Add(lblCompulsory42, 7, 8);
                tabMiddle42.Controls.Add(label71, 7, 2);
                tabMiddle42.Controls.Add(label74, 5, 0);
                tabMiddle42.Controls.Add(this.txtVehAdv4, 0, 5);
                tabMiddle42.Controls.Add(this.txtEngineNo42, 5, 1);
                tabMiddle42.Controls.Add(label76, 7, 0);
                tabMiddle42.Controls.Add(this.txtChasisNo42, 7, 1);
                tabMiddle42.Controls.Add(label22, 0, 4);
                tabMiddle42.Controls.Add(lblEmpNo42, 8, 6);
                tabMiddle42.Controls.Add(lblOutDate, 6, 6);
                tabMiddle42.Controls.Add(dtpOutDate42, 6, 7);
                tabMiddle42.Controls.Add(txtDmsNo42, 7, 3);
                tabMiddle42.Controls.Add(label79, 5, 6);
                tabMiddle42.Controls.Add(label48, 5, 2);
                tabMiddle42.Controls.Add(this.txtKms42, 5, 7);
                tabMiddle42.Controls.Add(this.txtBateryNo42, 5, 3);



                tabMiddle42.Controls.Add(label70, 0, 0);
                tabMiddle42.Controls.Add(cmbFinCo42, 0, 1);
                tabMiddle42.Controls.Add(label82, 2, 0);
                tabMiddle42.Controls.Add(cmbModel42, 2, 1);
                tabMiddle42.Controls.Add(label64, 4, 0);
                tabMiddle42.Controls.Add(cmbStatus42, 4, 1);
                tabMiddle42.Controls.Add(label66, 4, 2);
                tabMiddle42.Controls.Add(dtpInsExpDate42, 4, 3);
                tabMiddle42.Controls.Add(label75, 0, 2);
                tabMiddle42.Controls.Add(cmbInsCo42, 0, 3);
                tabMiddle42.Controls.Add(label81, 2, 2);
                tabMiddle42.Controls.Add(txtInsNo42, 2, 3);
                tabMiddle42.Controls.Add(chkFinCo42, 1, 0);
                tabMiddle42.Controls.Add(chkInsCo42, 1, 2);
                tabMiddle42.Controls.Add(label106, 2, 4);
                tabMiddle42.Controls.Add(label107, 5, 4);
                tabMiddle42.Controls.Add(label105, 1, 4);
                tabMiddle42.Controls.Add(label109, 6, 4);
                tabMiddle42.Controls.Add(dtpAdvDate4, 1, 5);
                tabMiddle42.Controls.Add(dtpAdvDate42, 6, 5);
                tabMiddle42.Controls.Add(label110, 3, 4);
                tabMiddle42.Controls.Add(label108, 7, 4);
                tabMiddle42.Controls.Add(label111, 8, 4);
                tabMiddle42.Controls.Add(txtVehAdv42, 5, 5);
                tabMiddle42.Controls.Add(cmbBank4, 3, 5);
                tabMiddle42.Controls.Add(cmbMode42, 7, 5);
                tabMiddle42.Controls.Add(cmbBank42, 8, 5);
                tabMiddle42.Controls.Add(cmbEmpNo42, 8, 7);
                tabMiddle42.Controls.Add(cmbMode4, 2, 5);


                tabMiddle42.Dock = DockStyle.Fill;
                tabMiddle42.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                tabMiddle42.Location = new System.Drawing.Point(1, 113);
                tabMiddle42.Margin = new Padding(0);
                tabMiddle42.Name = "tabMiddle42";
                tabMiddle42.RowCount = 9;
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76913F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.30758F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76913F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.30758F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76913F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.77005F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.30758F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.30758F));
                tabMiddle42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692236F));
                tabMiddle42.Size = new System.Drawing.Size(1010, 241);
                tabMiddle42.TabIndex = 238;
                tabMiddle42.Tag = "0";


                #region "Remarks  42"

                txtRemarks42.CharacterCasing = CharacterCasing.Upper;
                tabMiddle42.SetColumnSpan(txtRemarks42, 5);
                txtRemarks42.Dock = DockStyle.Fill;
                txtRemarks42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
                txtRemarks42.Location = new System.Drawing.Point(1, 159);
                txtRemarks42.Margin = new Padding(0);
                txtRemarks42.Multiline = true;
                txtRemarks42.Name = "txtRemarks42";
                tabMiddle42.SetRowSpan(txtRemarks42, 2);
                txtRemarks42.Size = new System.Drawing.Size(604, 57);
                txtRemarks42.TabIndex = 5;
                txtRemarks42.Tag = "0";
                txtRemarks42.Text = "REMARKS [MAX 400 CHARS]";
                txtRemarks42.Leave += new System.EventHandler(txtRemarks42_Leave);
                txtRemarks42.Enter += new System.EventHandler(txtRemarks42_Enter);
                

                #endregion

                lblCustDetails42.AutoSize = true;
                lblCustDetails42.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(lblCustDetails42, 6);

                lblCustDetails42.Dock = DockStyle.Fill;
                lblCustDetails42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                lblCustDetails42.ForeColor = System.Drawing.Color.Maroon;
                lblCustDetails42.Location = new System.Drawing.Point(1, 217);
                lblCustDetails42.Margin = new Padding(0);
                lblCustDetails42.Name = "lblCustDetails42";
                lblCustDetails42.Size = new System.Drawing.Size(715, 23);
                lblCustDetails42.TabIndex = 233;
                lblCustDetails42.Tag = "[If RC No/TEMP Reg No not known, Type Mobile No under RC No.  This Number is available in Billing Page for Invoice Creation]";
                lblCustDetails42.Text = "[If RC No/TEMP Reg No not known, Type Mobile No under RC No.  This Number is available in Billing Page for Invoice Creation]";
                lblCustDetails42.TextAlign = ContentAlignment.MiddleLeft;
                //
                //txtOutTime42
                //
                this.txtOutTime42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.txtOutTime42.CharacterCasing = CharacterCasing.Upper;
                this.txtOutTime42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
                this.txtOutTime42.Location = new System.Drawing.Point(829, 189);
                this.txtOutTime42.Margin = new Padding(1);
                this.txtOutTime42.MaxLength = 5;
                this.txtOutTime42.Name = "txtOutTime42";
                this.txtOutTime42.Size = new System.Drawing.Size(88, 20);
                this.txtOutTime42.TabIndex = 136;
                this.txtOutTime42.Text = "17:00";
                this.txtOutTime42.TextAlign = HorizontalAlignment.Center;
                //            
                //LinkLabel5
                //
                linkLabel5.AutoSize = true;
                linkLabel5.Dock = DockStyle.Fill;
                linkLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)), false);
                linkLabel5.Location = new System.Drawing.Point(828, 159);
                linkLabel5.Margin = new Padding(0);
                linkLabel5.Name = "linkLabel5";
                linkLabel5.Size = new System.Drawing.Size(90, 28);
                linkLabel5.TabIndex = 235;
                linkLabel5.TabStop = true;
                linkLabel5.Text = "Time [in 24 Hr, Click for List]";
                linkLabel5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
                //
                //lblCompulsory42
                //
                lblCompulsory42.AutoSize = true;
                lblCompulsory42.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(lblCompulsory42, 2);

                lblCompulsory42.Dock = DockStyle.Fill;
                lblCompulsory42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                lblCompulsory42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                lblCompulsory42.Location = new System.Drawing.Point(828, 218);
                lblCompulsory42.Margin = new Padding(0,1,0,0);
                lblCompulsory42.Name = "lblCompulsory42";
                lblCompulsory42.Size = new System.Drawing.Size(181, 22);
                lblCompulsory42.TabIndex = 234;
                lblCompulsory42.Text = "* Compulsory Entry";
                lblCompulsory42.TextAlign = ContentAlignment.MiddleRight;

                label71.AutoSize = true;
                label71.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label71, 2);
                label71.Dock = DockStyle.Fill;

                label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
                label71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                label71.Location = new System.Drawing.Point(828, 55);
                label71.Margin = new Padding(0);
                label71.Name = "label71";
                label71.Size = new System.Drawing.Size(181, 24);
                label71.TabIndex = 133;
                label71.Text = "DMS No";
                label71.TextAlign = ContentAlignment.BottomLeft;
                //
                //label74
                label74.AutoSize = true;
                label74.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label74, 2);


                label74.Dock = DockStyle.Fill;
                label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label74.Location = new System.Drawing.Point(606, 1);
                label74.Margin = new Padding(0);
                label74.Name = "label74";
                label74.Size = new System.Drawing.Size(221, 24);
                label74.TabIndex = 146;
                label74.Text = "Engine No";
                label74.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtVehAdv4
                //
                txtVehAdv4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtVehAdv4.CharacterCasing = CharacterCasing.Upper;
                txtVehAdv4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                txtVehAdv4.Location = new System.Drawing.Point(1, 134);
                txtVehAdv4.Margin = new Padding(0);
                txtVehAdv4.Name = "txtVehAdv4";
                txtVehAdv4.Size = new System.Drawing.Size(140, 22);
                txtVehAdv4.TabIndex = 5;
                txtVehAdv4.Tag = "0";
                txtVehAdv4.Text = "0.00";
                txtVehAdv4.TextAlign = HorizontalAlignment.Center;
                txtVehAdv4.Leave += new System.EventHandler(txtVehAdv4_Leave);
                txtVehAdv4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehAdv4_KeyPress);
                txtVehAdv4.Enter += new System.EventHandler(txtVehAdv4_Enter);
                //
                //txtEngineNo42
                //
                txtEngineNo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtEngineNo42.CharacterCasing = CharacterCasing.Upper;
                tabMiddle42.SetColumnSpan(txtEngineNo42, 2);
                txtEngineNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                txtEngineNo42.Location = new System.Drawing.Point(607, 27);
                txtEngineNo42.Margin = new Padding(1);
                txtEngineNo42.Name = "txtEngineNo42";
                txtEngineNo42.Size = new System.Drawing.Size(219, 22);
                txtEngineNo42.TabIndex = 5;
                txtEngineNo42.Tag = "0";
                //
                //label76
                label76.AutoSize = true;
                label76.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label76, 2);
                label76.Dock = DockStyle.Fill;
                label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                label76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label76.Location = new System.Drawing.Point(828, 1);
                label76.Margin = new Padding(0);
                label76.Name = "label76";
                label76.Size = new System.Drawing.Size(181, 24);
                label76.TabIndex = 146;
                label76.Text = "Chasis No";
                label76.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtChasisNo42
                tabMiddle42.SetColumnSpan(txtChasisNo42, 2);
                txtChasisNo42.CharacterCasing = CharacterCasing.Upper;
                txtChasisNo42.Dock = System.Windows.Forms.DockStyle.Fill;
                txtChasisNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                txtChasisNo42.Location = new System.Drawing.Point(829, 27);
                txtChasisNo42.Margin = new Padding(1);
                txtChasisNo42.Name = "txtChasisNo42";
                txtChasisNo42.Size = new System.Drawing.Size(179, 22);
                txtChasisNo42.TabIndex = 5;
                txtChasisNo42.Tag = "0";
                //
                //label22
                //

                label22.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                label22.AutoSize = true;
                label22.BackColor = System.Drawing.Color.WhiteSmoke;
                label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
                label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                label22.Location = new System.Drawing.Point(1, 113);
                label22.Margin = new Padding(0);
                label22.Name = "label22";
                label22.Size = new System.Drawing.Size(140, 20);
                label22.TabIndex = 0;
                label22.Text = "ADVANCE [1]";
                label22.TextAlign = ContentAlignment.BottomCenter;

                //
                //lblEmpNo42
                //
                lblEmpNo42.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                lblEmpNo42.AutoSize = true;
                lblEmpNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                lblEmpNo42.Location = new System.Drawing.Point(919, 174);
                lblEmpNo42.Margin = new Padding(0);
                lblEmpNo42.Name = "lblEmpNo42";
                lblEmpNo42.Size = new System.Drawing.Size(90, 13);
                lblEmpNo42.TabIndex = 65;
                lblEmpNo42.Tag = "NA";
                lblEmpNo42.Text = "Checked By";
                lblEmpNo42.TextAlign = ContentAlignment.BottomCenter;
                //
                //lblOutDate
                //
                lblOutDate.BackColor = System.Drawing.Color.WhiteSmoke;
                lblOutDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                lblOutDate.ForeColor = System.Drawing.Color.Blue;
                lblOutDate.Location = new System.Drawing.Point(717, 159);
                lblOutDate.Margin = new Padding(0);
                lblOutDate.Name = "lblOutDate";
                lblOutDate.Size = new System.Drawing.Size(110, 24);
                lblOutDate.TabIndex = 70;
                lblOutDate.Text = "Delivery Date";
                lblOutDate.TextAlign = ContentAlignment.BottomLeft;
                //
                //dtpOutDate42
                //
                this.dtpOutDate42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.dtpOutDate42.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpOutDate42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpOutDate42.Location = new System.Drawing.Point(717, 188);
                this.dtpOutDate42.Margin = new Padding(0);
                this.dtpOutDate42.Name = "dtpOutDate42";
                this.dtpOutDate42.Size = new System.Drawing.Size(110, 22);
                this.dtpOutDate42.TabIndex = 148;
                //
                //txtDmsNo42
                //
                txtDmsNo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtDmsNo42.CharacterCasing = CharacterCasing.Upper;
                tabMiddle42.SetColumnSpan(txtDmsNo42, 2);
                txtDmsNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                txtDmsNo42.Location = new System.Drawing.Point(829, 81);
                txtDmsNo42.Margin = new Padding(1);
                txtDmsNo42.Name = "txtDmsNo42";
                txtDmsNo42.Size = new System.Drawing.Size(179, 20);
                txtDmsNo42.TabIndex = 5;
                txtDmsNo42.Tag = "0";
                //
                //label79
                //
                label79.AutoSize = true;
                label79.BackColor = System.Drawing.Color.WhiteSmoke;
                label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                label79.Location = new System.Drawing.Point(606, 159);
                label79.Margin = new Padding(0);
                label79.Name = "label79";
                label79.Size = new System.Drawing.Size(86, 16);
                label79.TabIndex = 65;
                label79.Text = "Running Kms";
                label79.TextAlign = ContentAlignment.BottomLeft;
                //
                //label48
                //
                label48.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                label48.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label48, 2);
                label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
                label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label48.Location = new System.Drawing.Point(606, 55);
                label48.Margin = new Padding(0);
                label48.Name = "label48";
                label48.Size = new System.Drawing.Size(221, 24);
                label48.TabIndex = 57;
                label48.Text = "Battery No";
                label48.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtKms42
                //
                txtKms42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtKms42.CharacterCasing = CharacterCasing.Upper;
                txtKms42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
                txtKms42.Location = new System.Drawing.Point(607, 189);
                txtKms42.Margin = new Padding(1);
                txtKms42.Name = "txtKms42";
                txtKms42.Size = new System.Drawing.Size(108, 20);
                txtKms42.TabIndex = 5;
                txtKms42.Tag = "0";
                txtKms42.Text = "0";
                txtKms42.TextAlign = HorizontalAlignment.Center;
                txtKms42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
                //
                //txtBateryNo42
                //
                txtBateryNo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtBateryNo42.CharacterCasing = CharacterCasing.Upper;
                tabMiddle42.SetColumnSpan(txtBateryNo42, 2);
                txtBateryNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
                txtBateryNo42.Location = new System.Drawing.Point(607, 81);
                txtBateryNo42.Margin = new Padding(1);
                txtBateryNo42.Name = "txtBateryNo42";
                txtBateryNo42.Size = new System.Drawing.Size(219, 20);
                txtBateryNo42.TabIndex = 5;
                txtBateryNo42.Tag = "0";
                //
                //label70
                //
                label70.AutoSize = true;
                label70.BackColor = System.Drawing.Color.WhiteSmoke;
                label70.Dock = DockStyle.Fill;
                label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                label70.Location = new System.Drawing.Point(1, 1);
                label70.Margin = new Padding(0);
                label70.Name = "label70";
                label70.Size = new System.Drawing.Size(140, 24);
                label70.TabIndex = 133;
                label70.Text = "Hypothicated to";
                label70.TextAlign = ContentAlignment.BottomLeft;
                //
                //cmbFinCo42
                //
                cmbFinCo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                tabMiddle42.SetColumnSpan(cmbFinCo42, 2);
                cmbFinCo42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbFinCo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                cmbFinCo42.FormattingEnabled = true;
                cmbFinCo42.Location = new System.Drawing.Point(2, 27);
                cmbFinCo42.Margin = new Padding(1);
                cmbFinCo42.Name = "cmbFinCo42";
                cmbFinCo42.Size = new System.Drawing.Size(249, 21);
                cmbFinCo42.TabIndex = 144;
                //
                //label82
                //
                label82.AutoSize = true;
                label82.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label82, 2);
                label82.Dock = DockStyle.Fill;
                label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                label82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label82.Location = new System.Drawing.Point(253, 1);
                label82.Margin = new Padding(0);
                label82.Name = "label82";
                label82.Size = new System.Drawing.Size(201, 24);
                label82.TabIndex = 55;
                label82.Text = "*Vehicle Model";
                label82.TextAlign = ContentAlignment.BottomLeft;
                //
                //cmbModel42
                //
                cmbModel42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                tabMiddle42.SetColumnSpan(cmbModel42, 2);
                cmbModel42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbModel42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                cmbModel42.FormattingEnabled = true;
                cmbModel42.Location = new System.Drawing.Point(254, 27);
                cmbModel42.Margin = new Padding(1);
                cmbModel42.Name = "cmbModel42";
                cmbModel42.Size = new System.Drawing.Size(199, 21);
                cmbModel42.TabIndex = 4;
                //
                //label64
                //
                this.label64.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label64.AutoSize = true;
                this.label64.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                this.label64.Location = new System.Drawing.Point(455, 12);
                this.label64.Margin = new Padding(0);
                this.label64.Name = "label64";
                this.label64.Size = new System.Drawing.Size(150, 13);
                this.label64.TabIndex = 55;
                this.label64.Text = "Vehicle Status";
                this.label64.TextAlign = ContentAlignment.BottomLeft;
                //
                //cmbStatus42
                //
                this.cmbStatus42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbStatus42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbStatus42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.cmbStatus42.FormattingEnabled = true;
                this.cmbStatus42.Location = new System.Drawing.Point(456, 27);
                this.cmbStatus42.Margin = new Padding(1);
                this.cmbStatus42.Name = "cmbStatus42";
                this.cmbStatus42.Size = new System.Drawing.Size(148, 21);
                this.cmbStatus42.TabIndex = 4;
                //
                //label66
                //
                this.label66.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label66.AutoSize = true;
                this.label66.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                this.label66.Location = new System.Drawing.Point(455, 66);
                this.label66.Margin = new Padding(0);
                this.label66.Name = "label66";
                this.label66.Size = new System.Drawing.Size(150, 13);
                this.label66.TabIndex = 146;
                this.label66.Text = "Ins Expiry Date";
                this.label66.TextAlign = ContentAlignment.BottomLeft;
                //
                //dtpInsExpDate42
                //
                this.dtpInsExpDate42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.dtpInsExpDate42.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpInsExpDate42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpInsExpDate42.Location = new System.Drawing.Point(456, 81);
                this.dtpInsExpDate42.Margin = new Padding(1);
                this.dtpInsExpDate42.Name = "dtpInsExpDate42";
                this.dtpInsExpDate42.Size = new System.Drawing.Size(148, 22);
                this.dtpInsExpDate42.TabIndex = 148;
                //
                //label75
                //
                label75.AutoSize = true;
                label75.BackColor = System.Drawing.Color.WhiteSmoke;
                label75.Dock = DockStyle.Fill;
                label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                label75.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label75.Location = new System.Drawing.Point(1, 55);
                label75.Margin = new Padding(0);
                label75.Name = "label75";
                label75.Size = new System.Drawing.Size(140, 24);
                label75.TabIndex = 146;
                label75.Text = "Insurance Co";
                label75.TextAlign = ContentAlignment.BottomLeft;
                //
                //cmbInsCo42
                //
                cmbInsCo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                tabMiddle42.SetColumnSpan(cmbInsCo42, 2);
                cmbInsCo42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbInsCo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                cmbInsCo42.FormattingEnabled = true;
                cmbInsCo42.Location = new System.Drawing.Point(2, 81);
                cmbInsCo42.Margin = new Padding(1);
                cmbInsCo42.Name = "cmbInsCo42";
                cmbInsCo42.Size = new System.Drawing.Size(249, 21);
                cmbInsCo42.TabIndex = 144;
                //
                //label81
                //
                label81.AutoSize = true;
                label81.BackColor = System.Drawing.Color.WhiteSmoke;
                tabMiddle42.SetColumnSpan(label81, 2);
                label81.Dock = DockStyle.Fill;
                label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                label81.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                label81.Location = new System.Drawing.Point(253, 55);
                label81.Margin = new Padding(0);
                label81.Name = "label81";
                label81.Size = new System.Drawing.Size(201, 24);
                label81.TabIndex = 146;
                label81.Text = "Insurance No";
                label81.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtInsNo42
                //
                txtInsNo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtInsNo42.CharacterCasing = CharacterCasing.Upper;
                tabMiddle42.SetColumnSpan(txtInsNo42, 2);
                txtInsNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
                txtInsNo42.Location = new System.Drawing.Point(254, 81);
                txtInsNo42.Margin = new Padding(1);
                txtInsNo42.Name = "txtInsNo42";
                txtInsNo42.Size = new System.Drawing.Size(199, 20);
                txtInsNo42.TabIndex = 5;
                txtInsNo42.Tag = "0";
                //
                //chkFinCo42
                //
                this.chkFinCo42.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.chkFinCo42.AutoSize = true;
                this.chkFinCo42.Location = new System.Drawing.Point(144, 8);
                this.chkFinCo42.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
                this.chkFinCo42.Name = "chkFinCo42";
                this.chkFinCo42.Size = new System.Drawing.Size(108, 17);
                this.chkFinCo42.TabIndex = 236;
                this.chkFinCo42.Text = "Print in Bold";
                this.chkFinCo42.UseVisualStyleBackColor = true;
                //
                //chkInsCo42
                //
                this.chkInsCo42.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.chkInsCo42.AutoSize = true;
                this.chkInsCo42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
                this.chkInsCo42.Location = new System.Drawing.Point(144, 62);
                this.chkInsCo42.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
                this.chkInsCo42.Name = "chkInsCo42";
                this.chkInsCo42.Size = new System.Drawing.Size(108, 17);
                this.chkInsCo42.TabIndex = 236;
                this.chkInsCo42.Text = "Print in Bold";
                this.chkInsCo42.UseVisualStyleBackColor = true;

                this.label106.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label106.AutoSize = true;
                this.label106.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label106.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label106.Location = new System.Drawing.Point(256, 120);
                this.label106.Name = "label106";
                this.label106.Size = new System.Drawing.Size(94, 13);
                this.label106.TabIndex = 0;
                this.label106.Text = "Cash/Transfer";
                this.label106.TextAlign = ContentAlignment.BottomCenter;
                //
                //label107
                //
                this.label107.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label107.AutoSize = true;
                this.label107.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
                this.label107.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label107.Location = new System.Drawing.Point(606, 109);
                this.label107.Margin = new Padding(0);
                this.label107.Name = "label107";
                this.label107.Size = new System.Drawing.Size(110, 24);
                this.label107.TabIndex = 0;
                this.label107.Text = "ADVANCE [2]";
                this.label107.TextAlign = ContentAlignment.BottomCenter;
                //
                //label105
                //
                this.label105.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label105.AutoSize = true;
                this.label105.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                this.label105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label105.Location = new System.Drawing.Point(145, 117);
                this.label105.Name = "label105";
                this.label105.Size = new System.Drawing.Size(104, 16);
                this.label105.TabIndex = 0;
                this.label105.Text = "Date";
                this.label105.TextAlign = ContentAlignment.BottomCenter;
                //
                //label109
                //
                this.label109.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label109.AutoSize = true;
                this.label109.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                this.label109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label109.Location = new System.Drawing.Point(720, 117);
                this.label109.Name = "label109";
                this.label109.Size = new System.Drawing.Size(104, 16);
                this.label109.TabIndex = 0;
                this.label109.Text = "Date";
                this.label109.TextAlign = ContentAlignment.BottomCenter;
                //
                //dtpAdvDate4
                //
                this.dtpAdvDate4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.dtpAdvDate4.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpAdvDate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpAdvDate4.Location = new System.Drawing.Point(142, 134);
                this.dtpAdvDate4.Margin = new Padding(0);
                this.dtpAdvDate4.Name = "dtpAdvDate4";
                this.dtpAdvDate4.Size = new System.Drawing.Size(110, 21);
                this.dtpAdvDate4.TabIndex = 148;
                //
                //dtpAdvDate42
                //
                this.dtpAdvDate42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.dtpAdvDate42.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpAdvDate42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpAdvDate42.Location = new System.Drawing.Point(717, 134);
                this.dtpAdvDate42.Margin = new Padding(0);
                this.dtpAdvDate42.Name = "dtpAdvDate42";
                this.dtpAdvDate42.Size = new System.Drawing.Size(110, 21);
                this.dtpAdvDate42.TabIndex = 148;
                //
                //label110
                //
                this.label110.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label110.AutoSize = true;
                this.label110.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                this.label110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label110.Location = new System.Drawing.Point(357, 117);
                this.label110.Name = "label110";
                this.label110.Size = new System.Drawing.Size(94, 16);
                this.label110.TabIndex = 0;
                this.label110.Text = "[Bank]";
                this.label110.TextAlign = ContentAlignment.BottomCenter;
                //
                //label108
                //
                this.label108.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label108.AutoSize = true;
                this.label108.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label108.Location = new System.Drawing.Point(831, 109);
                this.label108.Name = "label108";
                this.label108.Size = new System.Drawing.Size(84, 24);
                this.label108.TabIndex = 0;
                this.label108.Text = "Cash/Transfer";
                this.label108.TextAlign = ContentAlignment.BottomCenter;
                //
                //label111
                //
                this.label111.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label111.AutoSize = true;
                this.label111.BackColor = System.Drawing.Color.WhiteSmoke;
                this.label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                this.label111.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.label111.Location = new System.Drawing.Point(922, 117);
                this.label111.Name = "label111";
                this.label111.Size = new System.Drawing.Size(84, 16);
                this.label111.TabIndex = 0;
                this.label111.Text = "[Bank]";
                this.label111.TextAlign = ContentAlignment.BottomCenter;
                //
                //txtVehAdv42
                //
                this.txtVehAdv42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.txtVehAdv42.CharacterCasing = CharacterCasing.Upper;
                this.txtVehAdv42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                this.txtVehAdv42.Location = new System.Drawing.Point(606, 134);
                this.txtVehAdv42.Margin = new Padding(0);
                this.txtVehAdv42.Name = "txtVehAdv42";
                this.txtVehAdv42.Size = new System.Drawing.Size(110, 22);
                this.txtVehAdv42.TabIndex = 5;
                this.txtVehAdv42.Tag = "0";
                this.txtVehAdv42.Text = "0.00";
                this.txtVehAdv42.TextAlign = HorizontalAlignment.Center;
                this.txtVehAdv42.Leave += new System.EventHandler(this.txtVehAdv4_Leave);
                this.txtVehAdv42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehAdv4_KeyPress);
                this.txtVehAdv42.Enter += new System.EventHandler(this.txtVehAdv4_Enter);
                //
                //cmbBank4
                //
                this.cmbBank4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbBank4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbBank4.Enabled = false;
                this.cmbBank4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.cmbBank4.FormattingEnabled = true;
                this.cmbBank4.Location = new System.Drawing.Point(355, 135);
                this.cmbBank4.Margin = new Padding(1);
                this.cmbBank4.Name = "cmbBank4";
                this.cmbBank4.Size = new System.Drawing.Size(98, 21);
                this.cmbBank4.TabIndex = 4;
                this.cmbBank4.Tag = "0";
                //
                //cmbMode42
                //
                this.cmbMode42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbMode42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbMode42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.cmbMode42.FormattingEnabled = true;
                this.cmbMode42.Location = new System.Drawing.Point(829, 135);
                this.cmbMode42.Margin = new Padding(1);
                this.cmbMode42.Name = "cmbMode42";
                this.cmbMode42.Size = new System.Drawing.Size(88, 21);
                this.cmbMode42.TabIndex = 4;
                this.cmbMode42.Tag = "0";
                this.cmbMode42.SelectedIndexChanged += new System.EventHandler(this.cmbMode4_SelectedIndexChanged);
                //
                //cmbBank42
                //
                this.cmbBank42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbBank42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbBank42.Enabled = false;
                this.cmbBank42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.cmbBank42.FormattingEnabled = true;
                this.cmbBank42.Location = new System.Drawing.Point(920, 135);
                this.cmbBank42.Margin = new Padding(1);
                this.cmbBank42.Name = "cmbBank42";
                this.cmbBank42.Size = new System.Drawing.Size(88, 21);
                this.cmbBank42.TabIndex = 4;
                this.cmbBank42.Tag = "0";
                //
                //cmbEmpNo42
                //
                this.cmbEmpNo42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbEmpNo42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbEmpNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.cmbEmpNo42.FormattingEnabled = true;
                this.cmbEmpNo42.Location = new System.Drawing.Point(920, 189);
                this.cmbEmpNo42.Margin = new Padding(1);
                this.cmbEmpNo42.Name = "cmbEmpNo42";
                this.cmbEmpNo42.Size = new System.Drawing.Size(88, 21);
                this.cmbEmpNo42.TabIndex = 4;
                this.cmbEmpNo42.Tag = "0";
                //
                //cmbMode4
                //
                this.cmbMode4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.cmbMode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbMode4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.cmbMode4.FormattingEnabled = true;
                this.cmbMode4.Location = new System.Drawing.Point(254, 135);
                this.cmbMode4.Margin = new Padding(1);
                this.cmbMode4.Name = "cmbMode4";
                this.cmbMode4.Size = new System.Drawing.Size(98, 21);
                this.cmbMode4.TabIndex = 4;
                this.cmbMode4.Tag = "0";
                this.cmbMode4.SelectedIndexChanged += new System.EventHandler(this.cmbMode4_SelectedIndexChanged);

               
                //
                // tableLayoutPanel4
                //
                tableLayoutPanel4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
                this.tableLayoutPanel4.ColumnCount = 6;
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
                this.tableLayoutPanel4.Controls.Add(lblCustomer, 2, 1);
                this.tableLayoutPanel4.Controls.Add(txtCustomer42, 2, 2);
                this.tableLayoutPanel4.Controls.Add(label58, 3, 1);
                this.tableLayoutPanel4.Controls.Add(txtGuardian42, 3, 2);
                this.tableLayoutPanel4.Controls.Add(label61, 0, 0);
                this.tableLayoutPanel4.Controls.Add(label68, 0, 1);
                this.tableLayoutPanel4.Controls.Add(this.btnSearchRcNo42, 1, 2);
                this.tableLayoutPanel4.Controls.Add(label59, 0, 3);
                this.tableLayoutPanel4.Controls.Add(label60, 4, 1);
                this.tableLayoutPanel4.Controls.Add(txtMobile42, 4, 2);
                this.tableLayoutPanel4.Controls.Add(txtAddress42, 2, 3);
                this.tableLayoutPanel4.Controls.Add(this.btnMobile42, 5, 0);
                this.tableLayoutPanel4.Controls.Add(this.txtRcNo42, 0, 2);
                this.tableLayoutPanel4.Dock = DockStyle.Fill;
                this.tableLayoutPanel4.Location = new System.Drawing.Point(1, 1);
                this.tableLayoutPanel4.Margin = new Padding(0);
                this.tableLayoutPanel4.Name = "tableLayoutPanel4";
                this.tableLayoutPanel4.RowCount = 4;
                this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
                this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
                this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
                this.tableLayoutPanel4.Size = new System.Drawing.Size(1010, 111);
                this.tableLayoutPanel4.TabIndex = 237;
                //
                //lblCustomer
                //
                this.lblCustomer.BackColor = System.Drawing.Color.WhiteSmoke;

                this.lblCustomer.Dock = DockStyle.Fill;
                this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold| System.Drawing.FontStyle.Underline);
                this.lblCustomer.ForeColor = System.Drawing.Color.Purple;
                this.lblCustomer.Location = new System.Drawing.Point(254, 29);
                this.lblCustomer.Margin = new Padding(0);
                this.lblCustomer.Name = "lblCustomer";
                this.lblCustomer.Size = new System.Drawing.Size(348, 20);
                this.lblCustomer.TabIndex = 49;
                this.lblCustomer.Text = "*Name of the Customer [Min 4 Chars]";
                this.lblCustomer.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtCustomer42
                //
                this.txtCustomer42.CharacterCasing = CharacterCasing.Upper;
                this.txtCustomer42.Dock = DockStyle.Fill;
                this.txtCustomer42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                this.txtCustomer42.Location = new System.Drawing.Point(255, 52);
                this.txtCustomer42.Margin = new Padding(1);
                this.txtCustomer42.Name = "txtCustomer42";
                this.txtCustomer42.Size = new System.Drawing.Size(346, 22);
                this.txtCustomer42.TabIndex = 1;
                this.txtCustomer42.Tag = "0";
                //
                //label58
                //
                this.label58.BackColor = System.Drawing.Color.WhiteSmoke;

                this.label58.Dock = DockStyle.Fill;
                this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold| System.Drawing.FontStyle.Underline);
                this.label58.ForeColor = System.Drawing.Color.Purple;
                this.label58.Location = new System.Drawing.Point(604, 29);
                this.label58.Margin = new Padding(0);
                this.label58.Name = "label58";
                this.label58.Size = new System.Drawing.Size(219, 20);
                this.label58.TabIndex = 49;
                this.label58.Text = "Guardian [S/o D/o W/o]";
                this.label58.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtGuardian42
                //
                this.txtGuardian42.Dock = DockStyle.Fill;
                this.txtGuardian42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                this.txtGuardian42.Location = new System.Drawing.Point(605, 52);
                this.txtGuardian42.Margin = new Padding(1);
                this.txtGuardian42.Name = "txtGuardian42";
                this.txtGuardian42.Size = new System.Drawing.Size(217, 22);
                this.txtGuardian42.TabIndex = 1;
                this.txtGuardian42.Tag = "0";
                //
                //label61
                //
                this.label61.BackColor = System.Drawing.Color.WhiteSmoke;
                this.tableLayoutPanel4.SetColumnSpan(this.label61, 5);
                this.label61.Dock = DockStyle.Fill;
                this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
                this.label61.ForeColor = System.Drawing.Color.Maroon;
                this.label61.Location = new System.Drawing.Point(2, 2);
                this.label61.Margin = new Padding(0,0,0,3);
                this.label61.Name = "label61";
                this.label61.Size = new System.Drawing.Size(912, 22);
                this.label61.TabIndex = 49;
                this.label61.Text = "Customer && Vehicle Details [(1) Only after Filling this Page, Move to Billing Page    (2) Click Search to Edit Details]";
                this.label61.TextAlign = ContentAlignment.BottomLeft;
                //
                //label68
                //
                this.label68.BackColor = System.Drawing.Color.Transparent;
                this.label68.Dock = DockStyle.Fill;
                this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label68.ForeColor = System.Drawing.Color.Purple;
                this.label68.Location = new System.Drawing.Point(2, 29);
                this.label68.Margin = new Padding(0);
                this.label68.Name = "label68";
                this.label68.Size = new System.Drawing.Size(139, 20);
                this.label68.TabIndex = 49;
                this.label68.Text = "*TEMP/RC No";
                this.label68.TextAlign = ContentAlignment.MiddleCenter;
                // 
                //btnSearchRcNo42
                // 
                this.btnSearchRcNo42.Dock = DockStyle.Fill;
                this.btnSearchRcNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
                this.btnSearchRcNo42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                this.btnSearchRcNo42.Location = new System.Drawing.Point(143, 51);
                this.btnSearchRcNo42.Margin = new Padding(0);
                this.btnSearchRcNo42.Name = "btnSearchRcNo42";
                this.btnSearchRcNo42.Size = new System.Drawing.Size(109, 28);
                this.btnSearchRcNo42.TabIndex = 149;
                this.btnSearchRcNo42.Tag = "0";
                this.btnSearchRcNo42.Text = "Search";
                this.btnSearchRcNo42.UseVisualStyleBackColor = true;
                this.btnSearchRcNo42.Click += new EventHandler(this.btnSearchRcNo42_Click);
                //
                //label59
                //
                this.label59.AutoSize = true;
                this.label59.BackColor = System.Drawing.Color.WhiteSmoke;
                this.tableLayoutPanel4.SetColumnSpan(this.label59, 2);
                this.label59.Dock = DockStyle.Fill;
                this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                this.label59.ForeColor = System.Drawing.Color.Maroon;
                this.label59.Location = new System.Drawing.Point(2, 81);
                this.label59.Margin = new Padding(0,0,0,3);
                this.label59.Name = "label59";
                this.label59.Size = new System.Drawing.Size(250, 25);
                this.label59.TabIndex = 51;
                this.label59.Text = "Full Postal Address [Road/Street No, Locality, Land Mark Etc]";
                this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                //
                //label60
                //
                this.label60.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                this.label60.BackColor = System.Drawing.Color.Transparent;
                this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold| System.Drawing.FontStyle.Underline);
                this.label60.ForeColor = System.Drawing.Color.Purple;
                this.label60.Location = new System.Drawing.Point(825, 29);
                this.label60.Margin = new Padding(0);
                this.label60.Name = "label60";
                this.label60.Size = new System.Drawing.Size(89, 20);
                this.label60.TabIndex = 57;
                this.label60.Text = "*Ph/Mobile";
                this.label60.TextAlign = ContentAlignment.BottomLeft;
                //
                //txtMobile42
                //
                this.txtMobile42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.tableLayoutPanel4.SetColumnSpan(this.txtMobile42, 2);
                this.txtMobile42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
                this.txtMobile42.Location = new System.Drawing.Point(826, 52);
                this.txtMobile42.Margin = new Padding(1);
            }
    }
}
