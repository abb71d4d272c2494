/*
 * Sets layout, styling and event wiring for controls on several form tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Welsaren
{
    public partial class Consultation : Form
    {
        /// <summary>
        /// Every control it configures must already be constructed, or this throws.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // btnCaseSheet
            // 
            this.btnCaseSheet.ForeColor = System.Drawing.Color.Purple;
            this.btnCaseSheet.Location = new System.Drawing.Point(591, 1);
            this.btnCaseSheet.Margin = new System.Windows.Forms.Padding(0);
            this.btnCaseSheet.Name = "btnCaseSheet";
            this.btnCaseSheet.Size = new System.Drawing.Size(136, 27);
            this.btnCaseSheet.TabIndex = 12923;
            this.btnCaseSheet.Text = "Scanned Case Sheet";
            this.btnCaseSheet.UseVisualStyleBackColor = true;
            this.btnCaseSheet.Click += new System.EventHandler(this.btnPrevTreatment_Click);
            // 
            // btnNewTest
            // 
            this.btnNewTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewTest.Enabled = false;
            this.btnNewTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewTest.ForeColor = System.Drawing.Color.Navy;
            this.btnNewTest.Location = new System.Drawing.Point(728, 1);
            this.btnNewTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewTest.Name = "btnNewTest";
            this.btnNewTest.Size = new System.Drawing.Size(82, 27);
            this.btnNewTest.TabIndex = 12923;
            this.btnNewTest.Text = "New Test";
            this.btnNewTest.UseVisualStyleBackColor = true;
            this.btnNewTest.Click += new System.EventHandler(this.btnPrevTreatment_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.tabMain.SetRowSpan(this.label1, 3);
            this.label1.Size = new System.Drawing.Size(shiftx, 638);
            this.label1.TabIndex = 106;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.848529F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.01009F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.933959F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.940563F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.66537F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.25492F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.49804F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.848529F));
            this.tableLayoutPanel2.Controls.Add(this.chkAdmit, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkMLC, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtRemarks, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkConsulted, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkAccident, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtWeight, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblWeight, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(shifty, 613);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(811, 26);
            this.tableLayoutPanel2.TabIndex = 12933;
            // 
            // chkAdmit
            // 
            this.chkAdmit.AutoSize = true;
            this.chkAdmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAdmit.Enabled = false;
            this.chkAdmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmit.ForeColor = System.Drawing.Color.Blue;
            this.chkAdmit.Location = new System.Drawing.Point(339, 1);
            this.chkAdmit.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkAdmit.Name = "chkAdmit";
            this.chkAdmit.Size = new System.Drawing.Size(91, 24);
            this.chkAdmit.TabIndex = 241;
            this.chkAdmit.Text = "Admit";
            this.chkAdmit.UseVisualStyleBackColor = true;
            // 
            // chkMLC
            // 
            this.chkMLC.AutoSize = true;
            this.chkMLC.BackColor = System.Drawing.Color.Transparent;
            this.chkMLC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMLC.ForeColor = System.Drawing.Color.Red;
            this.chkMLC.Location = new System.Drawing.Point(267, 2);
            this.chkMLC.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.chkMLC.Name = "chkMLC";
            this.chkMLC.Size = new System.Drawing.Size(68, 22);
            this.chkMLC.TabIndex = 12942;
            this.chkMLC.Text = "MLC";
            this.toolTip1.SetToolTip(this.chkMLC, "Medico Legal Case [MLC]");
            this.chkMLC.UseVisualStyleBackColor = false;
            // 
            // txtRemarks
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtRemarks, 2);
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Location = new System.Drawing.Point(432, 2);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(1);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(293, 22);
            this.txtRemarks.TabIndex = 240;
            this.txtRemarks.Text = "remarks";
            this.txtRemarks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkConsulted
            // 
            this.chkConsulted.AutoSize = true;
            this.chkConsulted.Checked = true;
            this.chkConsulted.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConsulted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkConsulted.Enabled = false;
            this.chkConsulted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConsulted.ForeColor = System.Drawing.Color.Blue;
            this.chkConsulted.Location = new System.Drawing.Point(729, 1);
            this.chkConsulted.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkConsulted.Name = "chkConsulted";
            this.chkConsulted.Size = new System.Drawing.Size(81, 24);
            this.chkConsulted.TabIndex = 241;
            this.chkConsulted.Text = "Consulted";
            this.chkConsulted.UseVisualStyleBackColor = true;
            // 
            // chkAccident
            // 
            this.chkAccident.AutoSize = true;
            this.chkAccident.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAccident.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAccident.ForeColor = System.Drawing.Color.Red;
            this.chkAccident.Location = new System.Drawing.Point(188, 4);
            this.chkAccident.Name = "chkAccident";
            this.chkAccident.Size = new System.Drawing.Size(73, rowOffset);
            this.chkAccident.TabIndex = 12943;
            this.chkAccident.Text = "Accident";
            this.chkAccident.UseVisualStyleBackColor = true;
            this.chkAccident.Visible = false;
            // 
            // txtWeight
            // 
            this.txtWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWeight.Location = new System.Drawing.Point(81, 2);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(1);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(102, 26);
            this.txtWeight.TabIndex = 12940;
            this.txtWeight.Text = "0.00";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Enter += new System.EventHandler(this.txtWeight_Enter);
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(4, 3);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(72, itemHeight);
            this.lblWeight.TabIndex = 12941;
            this.lblWeight.Text = "Weight";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.tabMain2);
            this.tabPage8.Controls.Add(this.lblHelp2);
            this.tabPage8.Location = new System.Drawing.Point(4, 44);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1012, 646);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "2. History & Admn Instructions";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabMain2
            // 
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel35, 0, 0);
            this.tabMain2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Location = new System.Drawing.Point(3, 3);
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.RowCount = 2;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain2.Size = new System.Drawing.Size(1006, 640);
            this.tabMain2.TabIndex = 12938;
            // 
            // tableLayoutPanel35
            // 
            this.tableLayoutPanel35.ColumnCount = 2;
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel35.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel35.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel35.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel35.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            this.tableLayoutPanel35.RowCount = 1;
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel35.Size = new System.Drawing.Size(1006, 601);
            this.tableLayoutPanel35.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel37);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.Purple;
            this.groupBox5.Location = new System.Drawing.Point(506, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(497, 595);
            this.groupBox5.TabIndex = 242;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "7.  IP Admission Instructions [Click OK to Save]";
            // 
            // tableLayoutPanel37
            // 
            this.tableLayoutPanel37.ColumnCount = 3;
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel37.Controls.Add(this.g52, 0, 1);
            this.tableLayoutPanel37.Controls.Add(this.tableLayoutPanel49, 0, 3);
            this.tableLayoutPanel37.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel37.Controls.Add(this.txtAdmnInstruction, 1, 0);
            this.tableLayoutPanel37.Controls.Add(this.btnRemoveAinstruction, 0, 0);
            this.tableLayoutPanel37.Controls.Add(this.btnAddAdmnInstruction, 2, 0);
            this.tableLayoutPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel37.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel37.Name = "tableLayoutPanel37";
            this.tableLayoutPanel37.RowCount = 4;
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.566929F));
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.35433F));
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel37.Size = new System.Drawing.Size(491, 576);
            this.tableLayoutPanel37.TabIndex = 0;
            // 
            // g52
            // 
            this.g52.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g52.ColumnHeadersVisible = false;
            this.tableLayoutPanel37.SetColumnSpan(this.g52, 3);
            this.g52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g52.Location = new System.Drawing.Point(0, 26);
            this.g52.Margin = new System.Windows.Forms.Padding(0);
            this.g52.Name = "g52";
            this.g52.RowHeadersVisible = false;
            this.g52.RowHeadersWidth = 4;
            this.g52.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.g52.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.g52.Size = new System.Drawing.Size(491, 261);
            this.g52.TabIndex = 226;
            this.g52.Tag = "";
            this.g52.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g52_CellClick);
            // 
            // tableLayoutPanel49
            // 
            this.tableLayoutPanel49.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel49.ColumnCount = 5;
            this.tableLayoutPanel37.SetColumnSpan(this.tableLayoutPanel49, 3);
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.597536F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.40862F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.45174F));
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel49.Controls.Add(this.tableLayoutPanel51, 0, 3);
            this.tableLayoutPanel49.Controls.Add(this.g9, 0, 2);
            this.tableLayoutPanel49.Controls.Add(this.button17, 0, 1);
            this.tableLayoutPanel49.Controls.Add(this.txtSlNo, 1, 1);
            this.tableLayoutPanel49.Controls.Add(this.txtAmount1, 4, 1);
            this.tableLayoutPanel49.Controls.Add(this.lblSlno, 1, 0);
            this.tableLayoutPanel49.Controls.Add(this.lblAmount, 4, 0);
            this.tableLayoutPanel49.Controls.Add(this.lblParticulars, 3, 0);
            this.tableLayoutPanel49.Controls.Add(this.lblDate, 2, 0);
            this.tableLayoutPanel49.Controls.Add(this.txtParticulars, 3, 1);
            this.tableLayoutPanel49.Controls.Add(this.dtpDate1, 2, 1);
            this.tableLayoutPanel49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel49.Location = new System.Drawing.Point(0, 315);
            this.tableLayoutPanel49.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel49.Name = "tableLayoutPanel49";
            this.tableLayoutPanel49.RowCount = 4;
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 69F));
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel49.Size = new System.Drawing.Size(491, 261);
            this.tableLayoutPanel49.TabIndex = 12931;
            // 
            // tableLayoutPanel51
            // 
            this.tableLayoutPanel51.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel51.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel51.ColumnCount = 5;
            this.tableLayoutPanel49.SetColumnSpan(this.tableLayoutPanel51, 5);
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.66667F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.33333F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel51.Controls.Add(this.btnClose2, 4, 0);
            this.tableLayoutPanel51.Controls.Add(this.btnHelp1, 3, 0);
            this.tableLayoutPanel51.Controls.Add(this.btnEdit1, 1, 0);
            this.tableLayoutPanel51.Controls.Add(this.btnRemove1, 2, 0);
            this.tableLayoutPanel51.Controls.Add(this.btnAdd1, 0, 0);
            this.tableLayoutPanel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel51.Location = new System.Drawing.Point(1, 225);
            this.tableLayoutPanel51.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel51.Name = "tableLayoutPanel51";
            this.tableLayoutPanel51.RowCount = 1;
            this.tableLayoutPanel51.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel51.Size = new System.Drawing.Size(489, 35);
            this.tableLayoutPanel51.TabIndex = textBoxHeight;
            // 
            // btnClose2
            // 
            this.btnClose2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose2.Location = new System.Drawing.Point(422, 2);
            this.btnClose2.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(65, 31);
            this.btnClose2.TabIndex = 8;
            this.btnClose2.Text = "X";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp1
            // 
            this.btnHelp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp1.Location = new System.Drawing.Point(325, 2);
            this.btnHelp1.Margin = new System.Windows.Forms.Padding(1);
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.Size = new System.Drawing.Size(94, 31);
            this.btnHelp1.TabIndex = 7;
            this.btnHelp1.Text = "Help";
            this.btnHelp1.UseVisualStyleBackColor = true;
            this.btnHelp1.Click += new System.EventHandler(this.btnHelp1_Click);
            // 
            // btnEdit1
            // 
            this.btnEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit1.Enabled = false;
            this.btnEdit1.Location = new System.Drawing.Point(99, 2);
            this.btnEdit1.Margin = new System.Windows.Forms.Padding(1);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(94, 31);
            this.btnEdit1.TabIndex = 9;
            this.btnEdit1.Text = "Edit";
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove1
            // 
            this.btnRemove1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove1.Enabled = false;
            this.btnRemove1.Location = new System.Drawing.Point(196, 2);
            this.btnRemove1.Margin = new System.Windows.Forms.Padding(1);
            this.btnRemove1.Name = "btnRemove1";
            this.btnRemove1.Size = new System.Drawing.Size(126, 31);
            this.btnRemove1.TabIndex = 2;
            this.btnRemove1.Text = "Remove";
            this.btnRemove1.UseVisualStyleBackColor = true;
            this.btnRemove1.Click += new System.EventHandler(this.btnRemove_Click_1);
            // 
            // btnAdd1
            // 
            this.btnAdd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd1.Location = new System.Drawing.Point(2, 2);
            this.btnAdd1.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdd1.Name = "btnAdd1";
            this.btnAdd1.Size = new System.Drawing.Size(94, 31);
            this.btnAdd1.TabIndex = 1;
            this.btnAdd1.Text = "OK..";
            this.btnAdd1.UseVisualStyleBackColor = true;
            this.btnAdd1.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // g9
            // 
            this.g9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g9.ColumnHeadersVisible = false;
            this.tableLayoutPanel49.SetColumnSpan(this.g9, 5);
            this.g9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g9.Location = new System.Drawing.Point(1, 48);
            this.g9.Margin = new System.Windows.Forms.Padding(0);
            this.g9.Name = "g9";
            this.g9.RowHeadersWidth = 40;
            this.g9.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.g9.Size = new System.Drawing.Size(489, 176);
            this.g9.TabIndex = 6;
            this.toolTip6.SetToolTip(this.g9, "Help:  Entries Typed in other pages [Ex., Regn, Pharmacy, Radiology etc] cannot b" +
        "e edited here..");
            this.g9.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g9_CellClick);
            // 
            // button17
            // 
            this.button17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button17.Location = new System.Drawing.Point(1, 22);
            this.button17.Margin = new System.Windows.Forms.Padding(0);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(39, 25);
            this.button17.TabIndex = 27;
            this.button17.Text = "+";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // txtSlNo
            // 
            this.txtSlNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSlNo.Enabled = false;
            this.txtSlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlNo.Location = new System.Drawing.Point(41, 22);
            this.txtSlNo.Margin = new System.Windows.Forms.Padding(0);
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.Size = new System.Drawing.Size(37, 22);
            this.txtSlNo.TabIndex = 0;
            this.txtSlNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAmount1
            // 
            this.txtAmount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount1.Location = new System.Drawing.Point(392, 22);
            this.txtAmount1.Margin = new System.Windows.Forms.Padding(0);
            this.txtAmount1.Name = "txtAmount1";
            this.txtAmount1.Size = new System.Drawing.Size(98, 22);
            this.txtAmount1.TabIndex = 2;
            this.txtAmount1.Text = "0.00";
            this.txtAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount1.Leave += new System.EventHandler(this.txtWeight_Leave);
            this.txtAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtAmount1.Enter += new System.EventHandler(this.txtWeight_Enter);
            // 
            // lblSlno
            // 
            this.lblSlno.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSlno.AutoSize = true;
            this.lblSlno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlno.Location = new System.Drawing.Point(48, 4);
            this.lblSlno.Name = "lblSlno";
            this.lblSlno.Size = new System.Drawing.Size(23, labelHeight);
            this.lblSlno.TabIndex = 9;
            this.lblSlno.Text = "S#";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(414, 4);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(54, labelHeight);
            this.lblAmount.TabIndex = shiftx;
            this.lblAmount.Text = "*Amount";
            // 
            // lblParticulars
            // 
            this.lblParticulars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblParticulars.AutoSize = true;
            this.lblParticulars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParticulars.Location = new System.Drawing.Point(197, 8);
            this.lblParticulars.Name = "lblParticulars";
            this.lblParticulars.Size = new System.Drawing.Size(72, labelHeight);
            this.lblParticulars.TabIndex = fieldTabIndex;
            this.lblParticulars.Text = "*Particulars";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(119, 4);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, labelHeight);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            // 
            // txtParticulars
            // 
            this.txtParticulars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParticulars.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParticulars.Location = new System.Drawing.Point(194, 22);
            this.txtParticulars.Margin = new System.Windows.Forms.Padding(0);
            this.txtParticulars.Name = "txtParticulars";
            this.txtParticulars.Size = new System.Drawing.Size(197, 22);
            this.txtParticulars.TabIndex = itemHeight;
            // 
            // dtpDate1
            // 
            this.dtpDate1.CustomFormat = "";
            this.dtpDate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate1.Location = new System.Drawing.Point(79, 22);
            this.dtpDate1.Margin = new System.Windows.Forms.Padding(0);
            this.dtpDate1.Name = "dtpDate1";
            this.dtpDate1.Size = new System.Drawing.Size(114, 22);
            this.dtpDate1.TabIndex = 24;
            // 
            // panel2
            // 
            this.tableLayoutPanel37.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.lvwAdmission);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(425, 22);
            this.panel2.TabIndex = 12930;
            // 
            // lvwAdmission
            // 
            this.lvwAdmission.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lvwAdmission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAdmission.ForeColor = System.Drawing.Color.Blue;
            this.lvwAdmission.Location = new System.Drawing.Point(0, 0);
            this.lvwAdmission.Margin = new System.Windows.Forms.Padding(0);
            this.lvwAdmission.Name = "lvwAdmission";
            this.lvwAdmission.Size = new System.Drawing.Size(425, 22);
            this.lvwAdmission.TabIndex = 12930;
            this.lvwAdmission.UseCompatibleStateImageBehavior = false;
            this.lvwAdmission.View = System.Windows.Forms.View.Details;
            this.lvwAdmission.Visible = false;
            // 
            // txtAdmnInstruction
            // 
            this.txtAdmnInstruction.BackColor = System.Drawing.SystemColors.Menu;
            this.txtAdmnInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdmnInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdmnInstruction.Location = new System.Drawing.Point(43, 4);
            this.txtAdmnInstruction.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdmnInstruction.Name = "txtAdmnInstruction";
            this.txtAdmnInstruction.Size = new System.Drawing.Size(384, textBoxHeight);
            this.txtAdmnInstruction.TabIndex = 227;
            this.txtAdmnInstruction.Text = "-Type Here-";
            this.txtAdmnInstruction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNursingInstruction_KeyUp);
            this.txtAdmnInstruction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdmnInstruction_KeyPress);
            this.txtAdmnInstruction.Enter += new System.EventHandler(this.txtNursingInstruction_Enter);
            // 
            // btnRemoveAinstruction
            // 
            this.btnRemoveAinstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveAinstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveAinstruction.ForeColor = System.Drawing.Color.Red;
            this.btnRemoveAinstruction.Location = new System.Drawing.Point(0, 0);
            this.btnRemoveAinstruction.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemoveAinstruction.Name = "btnRemoveAinstruction";
            this.btnRemoveAinstruction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRemoveAinstruction.Size = new System.Drawing.Size(39, 26);
            this.btnRemoveAinstruction.TabIndex = 229;
            this.btnRemoveAinstruction.Tag = "To Remove a Mediccine,  Click S# of the Medicine && Click here..";
            this.btnRemoveAinstruction.Text = "X";
            this.btnRemoveAinstruction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemoveAinstruction.UseVisualStyleBackColor = true;
            // 
            // btnAddAdmnInstruction
            // 
            this.btnAddAdmnInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddAdmnInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAdmnInstruction.ForeColor = System.Drawing.Color.Purple;
            this.btnAddAdmnInstruction.Location = new System.Drawing.Point(431, 0);
            this.btnAddAdmnInstruction.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddAdmnInstruction.Name = "btnAddAdmnInstruction";
            this.btnAddAdmnInstruction.Size = new System.Drawing.Size(60, 26);
            this.btnAddAdmnInstruction.TabIndex = 129;
            this.btnAddAdmnInstruction.Text = "OK [Instruction]";
            this.btnAddAdmnInstruction.UseVisualStyleBackColor = true;
            this.btnAddAdmnInstruction.Click += new System.EventHandler(this.btnAddAdmnInstruction_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel36);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(503, 601);
            this.groupBox6.TabIndex = 12935;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "2.  Patient History [Recorded, when Main Page is Saved]";
            // 
            // tableLayoutPanel36
            // 
            this.tableLayoutPanel36.ColumnCount = 2;
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel36.Controls.Add(this.txtHistory02, 0, 0);
            this.tableLayoutPanel36.Controls.Add(this.txtHistory2, 0, 1);
            this.tableLayoutPanel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel36.Location = new System.Drawing.Point(3, 22);
            this.tableLayoutPanel36.Name = "tableLayoutPanel36";
            this.tableLayoutPanel36.RowCount = 3;
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel36.Size = new System.Drawing.Size(497, 576);
            this.tableLayoutPanel36.TabIndex = 0;
            // 
            // txtHistory02
            // 
            this.txtHistory02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHistory02.BackColor = System.Drawing.SystemColors.Menu;
            this.tableLayoutPanel36.SetColumnSpan(this.txtHistory02, 2);
            this.txtHistory02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHistory02.Location = new System.Drawing.Point(0, 1);
            this.txtHistory02.Margin = new System.Windows.Forms.Padding(0);
            this.txtHistory02.Name = "txtHistory02";
            this.txtHistory02.ReadOnly = true;
            this.txtHistory02.Size = new System.Drawing.Size(497, textBoxHeight);
            this.txtHistory02.TabIndex = 12928;
            this.txtHistory02.Text = "-Type A/B/C, to Bring Down Press ENTER-";
            this.txtHistory02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComplaint0_KeyDown);
            this.txtHistory02.Enter += new System.EventHandler(this.txtComplaint0_Enter);
            // 
            // txtHistory2
            // 
            this.tableLayoutPanel36.SetColumnSpan(this.txtHistory2, 2);
            this.txtHistory2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHistory2.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHistory2.Location = new System.Drawing.Point(3, 26);
            this.txtHistory2.Multiline = true;
            this.txtHistory2.Name = "txtHistory2";
            this.txtHistory2.ReadOnly = true;
            this.tableLayoutPanel36.SetRowSpan(this.txtHistory2, 2);
            this.txtHistory2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHistory2.Size = new System.Drawing.Size(491, 547);
            this.txtHistory2.TabIndex = 127;
            this.txtHistory2.Leave += new System.EventHandler(this.txtComplaint_Leave);
            this.txtHistory2.Enter += new System.EventHandler(this.txtComplaint_Enter);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090734F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.9615F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.9615F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.9615F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.9615F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.13839F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.9615F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.96341F));
            this.tableLayoutPanel3.Controls.Add(this.lnkFinding, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lnkComplaint, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lnkDiagnos, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lnkHistory, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lnkNursing, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lnkMedicine, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.linkLabel1, 7, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 604);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1000, 33);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lnkFinding
            // 
            this.lnkFinding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkFinding.AutoSize = true;
            this.lnkFinding.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkFinding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkFinding.LinkColor = System.Drawing.Color.Fuchsia;
            this.lnkFinding.Location = new System.Drawing.Point(449, 8);
            this.lnkFinding.Margin = new System.Windows.Forms.Padding(0);
            this.lnkFinding.Name = "lnkFinding";
            this.lnkFinding.Size = new System.Drawing.Size(118, linkHeight);
            this.lnkFinding.TabIndex = 12947;
            this.lnkFinding.TabStop = true;
            this.lnkFinding.Text = "Clinical Findings";
            this.lnkFinding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkFinding.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // lnkComplaint
            // 
            this.lnkComplaint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkComplaint.AutoSize = true;
            this.lnkComplaint.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkComplaint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkComplaint.LinkColor = System.Drawing.Color.Navy;
            this.lnkComplaint.Location = new System.Drawing.Point(92, 8);
            this.lnkComplaint.Margin = new System.Windows.Forms.Padding(0);
            this.lnkComplaint.Name = "lnkComplaint";
            this.lnkComplaint.Size = new System.Drawing.Size(118, linkHeight);
            this.lnkComplaint.TabIndex = 12944;
            this.lnkComplaint.TabStop = true;
            this.lnkComplaint.Text = "Complaint";
            this.lnkComplaint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkComplaint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // lnkDiagnos
            // 
            this.lnkDiagnos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkDiagnos.AutoSize = true;
            this.lnkDiagnos.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkDiagnos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkDiagnos.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lnkDiagnos.Location = new System.Drawing.Point(330, 7);
            this.lnkDiagnos.Margin = new System.Windows.Forms.Padding(0);
            this.lnkDiagnos.Name = "lnkDiagnos";
            this.lnkDiagnos.Size = new System.Drawing.Size(118, itemHeight);
            this.lnkDiagnos.TabIndex = 12942;
            this.lnkDiagnos.TabStop = true;
            this.lnkDiagnos.Text = "Diagnosis";
            this.lnkDiagnos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDiagnos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // lnkHistory
            // 
            this.lnkHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkHistory.AutoSize = true;
            this.lnkHistory.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkHistory.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lnkHistory.Location = new System.Drawing.Point(211, 7);
            this.lnkHistory.Margin = new System.Windows.Forms.Padding(0);
            this.lnkHistory.Name = "lnkHistory";
            this.lnkHistory.Size = new System.Drawing.Size(118, itemHeight);
            this.lnkHistory.TabIndex = 12943;
            this.lnkHistory.TabStop = true;
            this.lnkHistory.Text = "Patient History";
            this.lnkHistory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkHistory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // lnkNursing
            // 
            this.lnkNursing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkNursing.AutoSize = true;
            this.lnkNursing.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNursing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkNursing.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkNursing.Location = new System.Drawing.Point(568, 7);
            this.lnkNursing.Margin = new System.Windows.Forms.Padding(0);
            this.lnkNursing.Name = "lnkNursing";
            this.lnkNursing.Size = new System.Drawing.Size(189, itemHeight);
            this.lnkNursing.TabIndex = 12946;
            this.lnkNursing.TabStop = true;
            this.lnkNursing.Text = "Nursing Instruction";
            this.lnkNursing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkNursing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // lnkMedicine
            // 
            this.lnkMedicine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkMedicine.AutoSize = true;
            this.lnkMedicine.Enabled = false;
            this.lnkMedicine.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkMedicine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkMedicine.LinkColor = System.Drawing.Color.Black;
            this.lnkMedicine.Location = new System.Drawing.Point(758, 7);
            this.lnkMedicine.Margin = new System.Windows.Forms.Padding(0);
            this.lnkMedicine.Name = "lnkMedicine";
            this.lnkMedicine.Size = new System.Drawing.Size(118, itemHeight);
            this.lnkMedicine.TabIndex = 12945;
            this.lnkMedicine.TabStop = true;
            this.lnkMedicine.Text = "Medicine";
            this.lnkMedicine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkMedicine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComplaint_LinkClicked);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(1, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, smallLabelHeight);
            this.label3.TabIndex = fieldTabIndex;
            this.label3.Text = "New Terms";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(877, 9);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(122, smallLabelHeight);
            this.linkLabel1.TabIndex = 12945;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Hospital Settings";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // lblHelp2
            // 
            this.lblHelp2.AutoSize = true;
            this.lblHelp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHelp2.Location = new System.Drawing.Point(itemHeight, 552);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new System.Drawing.Size(140, labelHeight);
            this.lblHelp2.TabIndex = 12931;
            this.lblHelp2.Text = "History Saved/Recored";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.tabTmtNursingMain);
            this.tabPage7.Location = new System.Drawing.Point(4, 44);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1012, 646);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "Treatment & Nursing";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabTmtNursingMain
            // 
            this.tabTmtNursingMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabTmtNursingMain.ColumnCount = 2;
            this.tabTmtNursingMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.19868F));
            this.tabTmtNursingMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.80132F));
            this.tabTmtNursingMain.Controls.Add(this.groupBox8, 1, 0);
            this.tabTmtNursingMain.Controls.Add(this.gbTreatment2, 0, 0);
            this.tabTmtNursingMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTmtNursingMain.Location = new System.Drawing.Point(3, 3);
            this.tabTmtNursingMain.Name = "tabTmtNursingMain";
            this.tabTmtNursingMain.RowCount = 1;
            this.tabTmtNursingMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabTmtNursingMain.Size = new System.Drawing.Size(1006, 640);
            this.tabTmtNursingMain.TabIndex = 243;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tabNursingMain3);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupBox8.Location = new System.Drawing.Point(508, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(494, 632);
            this.groupBox8.TabIndex = 240;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "6.  Daily Nursing Instructions";
            // 
            // tabNursingMain3
            // 
            this.tabNursingMain3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabNursingMain3.ColumnCount = 6;
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tabNursingMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabNursingMain3.Controls.Add(this.btnNursing, 0, 0);
            this.tabNursingMain3.Controls.Add(this.btnRemoveNinstruction, 0, 1);
            this.tabNursingMain3.Controls.Add(this.chkMedicinePlus, 2, 0);
            this.tabNursingMain3.Controls.Add(this.txtNursingInstruction, 1, 1);
            this.tabNursingMain3.Controls.Add(this.cmbCourse3, 3, 1);
            this.tabNursingMain3.Controls.Add(this.lblCourse3, 3, 0);
            this.tabNursingMain3.Controls.Add(this.lblDays3, 4, 0);
            this.tabNursingMain3.Controls.Add(this.txtDays3, 4, 1);
            this.tabNursingMain3.Controls.Add(this.chkRepeat3, 5, 0);
            this.tabNursingMain3.Controls.Add(this.txtRemarksMed3, 5, 1);
            this.tabNursingMain3.Controls.Add(this.g33, 0, 2);
            this.tabNursingMain3.Controls.Add(this.lblNursingInstruction, 1, 0);
            this.tabNursingMain3.Controls.Add(this.tabNursingCpanel, 0, 3);
            this.tabNursingMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNursingMain3.Location = new System.Drawing.Point(3, rowOffset);
            this.tabNursingMain3.Name = "tabNursingMain3";
            this.tabNursingMain3.RowCount = 4;
            this.tabNursingMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabNursingMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabNursingMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tabNursingMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabNursingMain3.Size = new System.Drawing.Size(488, 611);
            this.tabNursingMain3.TabIndex = 0;
            // 
            // btnNursing
            // 
            this.btnNursing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNursing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNursing.ForeColor = System.Drawing.Color.Red;
            this.btnNursing.Location = new System.Drawing.Point(1, 1);
            this.btnNursing.Margin = new System.Windows.Forms.Padding(0);
            this.btnNursing.Name = "btnNursing";
            this.btnNursing.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnNursing.Size = new System.Drawing.Size(24, 30);
            this.btnNursing.TabIndex = 12933;
            this.btnNursing.Tag = "To ADD New Entrieies to List..";
            this.btnNursing.Text = "++";
            this.btnNursing.UseVisualStyleBackColor = true;
            // 
            // btnRemoveNinstruction
            // 
            this.btnRemoveNinstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveNinstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveNinstruction.ForeColor = System.Drawing.Color.Red;
            this.btnRemoveNinstruction.Location = new System.Drawing.Point(1, 32);
            this.btnRemoveNinstruction.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemoveNinstruction.Name = "btnRemoveNinstruction";
            this.btnRemoveNinstruction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRemoveNinstruction.Size = new System.Drawing.Size(24, 30);
            this.btnRemoveNinstruction.TabIndex = 229;
            this.btnRemoveNinstruction.Tag = "To Remove a Mediccine,  Click S# of the Medicine && Click here..";
            this.btnRemoveNinstruction.Text = "X";
            this.btnRemoveNinstruction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemoveNinstruction.UseVisualStyleBackColor = true;
            this.btnRemoveNinstruction.MouseLeave += new System.EventHandler(this.lnkHelp2_MouseLeave);
            this.btnRemoveNinstruction.Click += new System.EventHandler(this.btnRemoveMedicine_Click);
            this.btnRemoveNinstruction.MouseHover += new System.EventHandler(this.lnkHelp2_MouseHover);
            // 
            // chkMedicinePlus
            // 
            this.chkMedicinePlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMedicinePlus.AutoSize = true;
            this.chkMedicinePlus.Checked = true;
            this.chkMedicinePlus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMedicinePlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMedicinePlus.ForeColor = System.Drawing.Color.Green;
            this.chkMedicinePlus.Location = new System.Drawing.Point(134, 7);
            this.chkMedicinePlus.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkMedicinePlus.Name = "chkMedicinePlus";
            this.chkMedicinePlus.Size = new System.Drawing.Size(74, linkHeight);
            this.chkMedicinePlus.TabIndex = 239;
            this.chkMedicinePlus.Tag = "All Dept";
            this.chkMedicinePlus.Text = "Medicine";
            this.toolTip1.SetToolTip(this.chkMedicinePlus, "Show Medicines along with Instuctions..");
            this.chkMedicinePlus.UseVisualStyleBackColor = true;
            this.chkMedicinePlus.Click += new System.EventHandler(this.chkMedicinePlus_Click);
            this.chkMedicinePlus.CheckedChanged += new System.EventHandler(this.chkMyEntries7_CheckedChanged);
            // 
            // txtNursingInstruction
            // 
            this.txtNursingInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNursingInstruction.BackColor = System.Drawing.SystemColors.Window;
            this.txtNursingInstruction.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tabNursingMain3.SetColumnSpan(this.txtNursingInstruction, 2);
            this.txtNursingInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNursingInstruction.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNursingInstruction.Location = new System.Drawing.Point(26, 41);
            this.txtNursingInstruction.Margin = new System.Windows.Forms.Padding(0);
            this.txtNursingInstruction.Name = "txtNursingInstruction";
            this.txtNursingInstruction.Size = new System.Drawing.Size(182, textBoxHeight);
            this.txtNursingInstruction.TabIndex = 227;
            this.txtNursingInstruction.Text = "-TYPE HERE-";
            this.txtNursingInstruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNursingInstruction_KeyDown);
            this.txtNursingInstruction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNursingInstruction_KeyUp);
            this.txtNursingInstruction.Enter += new System.EventHandler(this.txtNursingInstruction_Enter);
            // 
            // cmbCourse3
            // 
            this.cmbCourse3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
