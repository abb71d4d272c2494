/*
 * Sets the layout, fonts and event wiring for the service-due and service-done rows, their button
 * bars, and a settings tab holding an eye-findings grid.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Welsaren;
using Microsoft.Win32;
using System.Media;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ADODB;
using System.Data.SqlClient;




using System.Drawing.Imaging;

namespace Welsaren
{
    public partial class RetailSales2: Form
    {

        /// <summary>
        /// Each OK button shares its click handler with its Edit button, and the numeric service
        /// fields share one Leave handler, so changing a handler affects several controls.
        /// </summary>
        private void InitializeComponentPart5()
        {
            txtMobile42.MaxLength = 15;
            txtMobile42.Name = "txtMobile42";
            txtMobile42.Size = new System.Drawing.Size(181, 22);
            txtMobile42.TabIndex = 5;

            txtMobile42.Leave += new System.EventHandler(this.txtPhone42_Leave);
            // 
            // txtAddress42
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.txtAddress42, 4);
            this.txtAddress42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress42.Location = new System.Drawing.Point(255, 82);
            this.txtAddress42.Margin = new System.Windows.Forms.Padding(1);
            this.txtAddress42.Multiline = true;
            this.txtAddress42.Name = "txtAddress42";
            this.txtAddress42.Size = new System.Drawing.Size(752, 26);
            this.txtAddress42.TabIndex = 2;
            this.txtAddress42.Leave += new System.EventHandler(this.txtRemarks42_Leave);
            // 
            // btnMobile42
            // 
            this.btnMobile42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMobile42.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMobile42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnMobile42.Location = new System.Drawing.Point(917, 3);
            this.btnMobile42.Margin = new System.Windows.Forms.Padding(1);
            this.btnMobile42.Name = "btnMobile42";
            this.tableLayoutPanel4.SetRowSpan(this.btnMobile42, 2);
            this.btnMobile42.Size = new System.Drawing.Size(90, 45);
            this.btnMobile42.TabIndex = 149;
            this.btnMobile42.Text = "Search";
            this.btnMobile42.UseVisualStyleBackColor = true;
            this.btnMobile42.Click += new System.EventHandler(this.btnSearchRcNo42_Click);
            // 
            // txtRcNo42
            // 
            this.txtRcNo42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRcNo42.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRcNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRcNo42.Location = new System.Drawing.Point(3, 52);
            this.txtRcNo42.Margin = new System.Windows.Forms.Padding(1);
            this.txtRcNo42.Name = "txtRcNo42";
            this.txtRcNo42.Size = new System.Drawing.Size(137, 22);
            this.txtRcNo42.TabIndex = 5;
            this.txtRcNo42.Tag = "0";
            this.txtRcNo42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            tableLayoutPanel7.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel7.ColumnCount = 9;
            tabMain42.SetColumnSpan(this.tableLayoutPanel7, 3);

            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
          

            tableLayoutPanel7.Controls.Add(this.label42, 0, 1);
            tableLayoutPanel7.Controls.Add(this.dtpDueDate42, 2, 2);
         

            tableLayoutPanel7.Controls.Add(this.label65, 1, 1);
            tableLayoutPanel7.Controls.Add(this.label67, 2, 1);
            tableLayoutPanel7.Controls.Add(this.label69, 3, 1);

            tableLayoutPanel7.Controls.Add(this.label73, 8, 1);

            tableLayoutPanel7.Controls.Add(this.txtMonths42, 1, 2);
            tableLayoutPanel7.Controls.Add(this.txtKms43, 3, 2);

            tableLayoutPanel7.Controls.Add(this.txtRemarks43, 8, 2);
            tableLayoutPanel7.Controls.Add(this.g42, 0, 3);

            tableLayoutPanel7.Controls.Add(this.label55, 0, 0);
            tableLayoutPanel7.Controls.Add(this.txtSvcNo42, 0, 2);

            tableLayoutPanel7.Controls.Add(this.label62, 4, 0);
            tableLayoutPanel7.Controls.Add(this.txtJcNo42, 4, 2);
            tableLayoutPanel7.Controls.Add(this.label63, 4, 1);

            tableLayoutPanel7.Controls.Add(this.cmbStatus43, 7, 2);
          
            tableLayoutPanel7.Controls.Add(this.dtpStatusDate42, 5, 2);
            tableLayoutPanel7.Controls.Add(this.label72, 7, 1);
            tableLayoutPanel7.Controls.Add(this.lblRcNo42, 5, 1);

            tableLayoutPanel7.Controls.Add(this.label77, 6, 1);
       
            tableLayoutPanel7.Controls.Add(this.txtKms44, 6, 2);

            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(1, 388);
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 4;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 70F));
            
            tableLayoutPanel7.Size = new System.Drawing.Size(1010, 235);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(4, 29);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(34, 15);
            this.label42.TabIndex = 0;
            this.label42.Text = "* S#";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpDueDate42
            // 
            this.dtpDueDate42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDueDate42.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDueDate42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDueDate42.Location = new System.Drawing.Point(113, 49);
            this.dtpDueDate42.Margin = new System.Windows.Forms.Padding(0);
            this.dtpDueDate42.Name = "dtpDueDate42";
            this.dtpDueDate42.Size = new System.Drawing.Size(100, 21);
            this.dtpDueDate42.TabIndex = 148;
          
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(43, 26);
            this.label65.Margin = new System.Windows.Forms.Padding(1);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(68, 21);
            this.label65.TabIndex = 0;
            this.label65.Text = "Month";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label67
            // 
            this.label67.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(116, 29);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(94, 15);
            this.label67.TabIndex = 0;
            this.label67.Text = "Due Date";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label69
            // 
            this.label69.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(217, 29);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(64, 15);
            this.label69.TabIndex = 0;
            this.label69.Text = "Kms";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(732, 30);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(152, 13);
            this.label73.TabIndex = 0;
            this.label73.Text = "Remarks [Max 400 Chars]";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMonths42
            // 
            this.txtMonths42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMonths42.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMonths42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonths42.Location = new System.Drawing.Point(42, 49);
            this.txtMonths42.Margin = new System.Windows.Forms.Padding(0);
            this.txtMonths42.Name = "txtMonths42";
            this.txtMonths42.Size = new System.Drawing.Size(70, 20);
            this.txtMonths42.TabIndex = 5;
            this.txtMonths42.Tag = "0";
            this.txtMonths42.Text = "1";
            this.txtMonths42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMonths42.Leave += new System.EventHandler(this.txtMonths42_Leave);
            this.txtMonths42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // txtKms43
            // 
            this.txtKms43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKms43.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKms43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKms43.Location = new System.Drawing.Point(214, 49);
            this.txtKms43.Margin = new System.Windows.Forms.Padding(0);
            this.txtKms43.Name = "txtKms43";
            this.txtKms43.Size = new System.Drawing.Size(70, 20);
            this.txtKms43.TabIndex = 5;
            this.txtKms43.Tag = "0";
            this.txtKms43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKms43.Leave += new System.EventHandler(this.txtMonths42_Leave);
            this.txtKms43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // txtRemarks43
            // 
            this.txtRemarks43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemarks43.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks43.Location = new System.Drawing.Point(729, 49);
            this.txtRemarks43.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemarks43.Name = "txtRemarks43";
            this.txtRemarks43.Size = new System.Drawing.Size(280, 20);
            this.txtRemarks43.TabIndex = 5;
            this.txtRemarks43.Tag = "0";
            this.txtRemarks43.Leave += new System.EventHandler(this.txtRemarks42_Leave);
            // 
            // g42
            // 
            this.g42.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g42.ColumnHeadersVisible = false;
            this.tableLayoutPanel7.SetColumnSpan(this.g42, 9);
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.Location = new System.Drawing.Point(1, 73);
            this.g42.Margin = new System.Windows.Forms.Padding(0);
            this.g42.Name = "g42";
            this.g42.RowHeadersWidth = 25;
            this.g42.Size = new System.Drawing.Size(1008, 161);
            this.g42.TabIndex = 149;
            this.g42.Tag = "0";
            this.g42.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g42_CellClick);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel7.SetColumnSpan(this.label55, 3);
            this.label55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label55.Location = new System.Drawing.Point(4, 1);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(206, 23);
            this.label55.TabIndex = 0;
            this.label55.Text = "SERVICE DUE";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSvcNo42
            // 
            this.txtSvcNo42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSvcNo42.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSvcNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSvcNo42.Location = new System.Drawing.Point(1, 49);
            this.txtSvcNo42.Margin = new System.Windows.Forms.Padding(0);
            this.txtSvcNo42.Name = "txtSvcNo42";
            this.txtSvcNo42.Size = new System.Drawing.Size(40, 20);
            this.txtSvcNo42.TabIndex = 5;
            this.txtSvcNo42.Tag = "0";
            this.txtSvcNo42.Text = "1";
            this.txtSvcNo42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSvcNo42.Leave += new System.EventHandler(this.txtMonths42_Leave);
            this.txtSvcNo42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel7.SetColumnSpan(this.label62, 5);
            this.label62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label62.Location = new System.Drawing.Point(288, 1);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(718, 23);
            this.label62.TabIndex = 0;
            this.label62.Text = "SERVICE DONE";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJcNo42
            // 
            this.txtJcNo42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJcNo42.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtJcNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJcNo42.Location = new System.Drawing.Point(285, 49);
            this.txtJcNo42.Margin = new System.Windows.Forms.Padding(0);
            this.txtJcNo42.Name = "txtJcNo42";
            this.txtJcNo42.Size = new System.Drawing.Size(120, 20);
            this.txtJcNo42.TabIndex = 5;
            this.txtJcNo42.Tag = "0";
            this.txtJcNo42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtJcNo42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // label63
            // 
            this.label63.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(288, 28);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(114, 16);
            this.label63.TabIndex = 0;
            this.label63.Text = "*Job Card No";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStatus43
            // 
            this.cmbStatus43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus43.FormattingEnabled = true;
            this.cmbStatus43.Location = new System.Drawing.Point(578, 49);
            this.cmbStatus43.Margin = new System.Windows.Forms.Padding(0);
            this.cmbStatus43.Name = "cmbStatus43";
            this.cmbStatus43.Size = new System.Drawing.Size(150, 21);
            this.cmbStatus43.TabIndex = 4;
           
            // 
            // dtpStatusDate42
            // 
            this.dtpStatusDate42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStatusDate42.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStatusDate42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStatusDate42.Location = new System.Drawing.Point(406, 49);
            this.dtpStatusDate42.Margin = new System.Windows.Forms.Padding(0);
            this.dtpStatusDate42.Name = "dtpStatusDate42";
            this.dtpStatusDate42.Size = new System.Drawing.Size(100, 21);
            this.dtpStatusDate42.TabIndex = 148;
            // 
            // label72
            // 
            this.label72.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(581, 29);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(144, 15);
            this.label72.TabIndex = 0;
            this.label72.Text = "*Service Status";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRcNo42
            // 
            this.lblRcNo42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.lblRcNo42.AutoSize = true;
            this.lblRcNo42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRcNo42.Location = new System.Drawing.Point(409, 30);
            this.lblRcNo42.Name = "lblRcNo42";
            this.lblRcNo42.Size = new System.Drawing.Size(94, 13);
            this.lblRcNo42.TabIndex = 0;
            this.lblRcNo42.Text = "Date";
            this.lblRcNo42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(510, 29);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(64, 15);
            this.label77.TabIndex = 0;
            this.label77.Text = "R/Kms";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKms44
            // 
            this.txtKms44.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKms44.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKms44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKms44.Location = new System.Drawing.Point(507, 49);
            this.txtKms44.Margin = new System.Windows.Forms.Padding(0);
            this.txtKms44.Name = "txtKms44";
            this.txtKms44.Size = new System.Drawing.Size(70, 20);
            this.txtKms44.TabIndex = 5;
            this.txtKms44.Tag = "0";
            this.txtKms44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKms44.Leave += new System.EventHandler(this.txtMonths42_Leave);
            this.txtKms44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel8.ColumnCount = 8;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.5F));
            
            this.tableLayoutPanel8.Controls.Add(this.btnOk42, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.button9, 7, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnEdit42, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnRemove42, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.button6, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnNewFinCo, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnClear42, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnPrint4, 3, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(1, 355);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        
            this.tableLayoutPanel8.Size = new System.Drawing.Size(1010, 32);
            this.tableLayoutPanel8.TabIndex = 239;
            // 
            // btnOk42
            // 
            this.btnOk42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk42.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnOk42.Location = new System.Drawing.Point(2, 2);
            this.btnOk42.Margin = new System.Windows.Forms.Padding(1);
            this.btnOk42.Name = "btnOk42";
            this.btnOk42.Size = new System.Drawing.Size(123, 28);
            this.btnOk42.TabIndex = 0;
            this.btnOk42.Text = "OK [C && VD]";
            this.btnOk42.UseVisualStyleBackColor = true;
            this.btnOk42.Click += new System.EventHandler(this.btnOk42_Click);
            // 
            // button9
            // 
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button9.Location = new System.Drawing.Point(914, 2);
            this.button9.Margin = new System.Windows.Forms.Padding(1);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(94, 28);
            this.button9.TabIndex = 0;
            this.button9.Text = "X";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnEdit42
            // 
            this.btnEdit42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit42.Enabled = false;
            this.btnEdit42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit42.Location = new System.Drawing.Point(128, 2);
            this.btnEdit42.Margin = new System.Windows.Forms.Padding(1);
            this.btnEdit42.Name = "btnEdit42";
            this.btnEdit42.Size = new System.Drawing.Size(123, 28);
            this.btnEdit42.TabIndex = 0;
            this.btnEdit42.Text = "Edit";
            this.btnEdit42.UseVisualStyleBackColor = true;
            this.btnEdit42.Click += new System.EventHandler(this.btnOk42_Click);
            // 
            // btnRemove42
            // 
            this.btnRemove42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove42.Enabled = false;
            this.btnRemove42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove42.Location = new System.Drawing.Point(254, 2);
            this.btnRemove42.Margin = new System.Windows.Forms.Padding(1);
            this.btnRemove42.Name = "btnRemove42";
            this.btnRemove42.Size = new System.Drawing.Size(123, 28);
            this.btnRemove42.TabIndex = 0;
            this.btnRemove42.Text = "Remove";
            this.btnRemove42.UseVisualStyleBackColor = true;
            this.btnRemove42.Click += new System.EventHandler(this.btnRemove42_Click);
          
            // 
            // button6
            // 
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(521, 2);
            this.button6.Margin = new System.Windows.Forms.Padding(1);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(138, 28);
            this.button6.TabIndex = 0;
            this.button6.Text = "New Veh Model";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.btnNewFinCo_Click);
            // 
            // btnNewFinCo
            // 
            this.btnNewFinCo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewFinCo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewFinCo.Location = new System.Drawing.Point(662, 2);
            this.btnNewFinCo.Margin = new System.Windows.Forms.Padding(1);
            this.btnNewFinCo.Name = "btnNewFinCo";
            this.btnNewFinCo.Size = new System.Drawing.Size(123, 28);
            this.btnNewFinCo.TabIndex = 0;
            this.btnNewFinCo.Text = "New Finance Co";
            this.btnNewFinCo.UseVisualStyleBackColor = true;
            this.btnNewFinCo.Click += new System.EventHandler(this.btnNewFinCo_Click);
            // 
            // btnClear42
            // 
            this.btnClear42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear42.ForeColor = System.Drawing.Color.Maroon;
            this.btnClear42.Location = new System.Drawing.Point(788, 2);
            this.btnClear42.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear42.Name = "btnClear42";
            this.btnClear42.Size = new System.Drawing.Size(123, 28);
            this.btnClear42.TabIndex = 0;
            this.btnClear42.Text = "Clear";
            this.btnClear42.UseVisualStyleBackColor = true;
            this.btnClear42.Click += new System.EventHandler(this.btnClear42_Click);
            // 
            // btnPrint4
            // 
            this.btnPrint4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint4.Enabled = false;
            this.btnPrint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint4.Location = new System.Drawing.Point(380, 2);
            this.btnPrint4.Margin = new System.Windows.Forms.Padding(1);
            this.btnPrint4.Name = "btnPrint4";
            this.btnPrint4.Size = new System.Drawing.Size(138, 28);
            this.btnPrint4.TabIndex = 0;
            this.btnPrint4.Text = "[Print Receipt]";
            this.btnPrint4.UseVisualStyleBackColor = true;
            this.btnPrint4.Click += new System.EventHandler(this.btnPrint4_Click);

            tabServiceSub.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabServiceSub.ColumnCount = 8;
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tabServiceSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.5F));

            tabServiceSub.Controls.Add(this.btnOk43, 0, 0);
            tabServiceSub.Controls.Add(this.button10, 7, 0);
            tabServiceSub.Controls.Add(this.btnEdit43, 1, 0);
            tabServiceSub.Controls.Add(this.btnRemove43, 2, 0);
            tabServiceSub.Controls.Add(this.button15, 5, 0);
            tabServiceSub.Dock = System.Windows.Forms.DockStyle.Fill;
            tabServiceSub.Enabled = false;
            tabServiceSub.Location = new System.Drawing.Point(1, 624);
            tabServiceSub.Margin = new System.Windows.Forms.Padding(0);
            tabServiceSub.Name = "tabServiceSub";
            tabServiceSub.RowCount = 1;
            tabServiceSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            tabServiceSub.Size = new System.Drawing.Size(1010, 35);
            tabServiceSub.TabIndex = 239;
            // 
            // btnOk43
            // 
            this.btnOk43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk43.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnOk43.Location = new System.Drawing.Point(2, 2);
            this.btnOk43.Margin = new System.Windows.Forms.Padding(1);
            this.btnOk43.Name = "btnOk43";
            this.btnOk43.Size = new System.Drawing.Size(123, 31);
            this.btnOk43.TabIndex = 0;
            this.btnOk43.Text = "OK [Service]";
            this.btnOk43.UseVisualStyleBackColor = true;
            this.btnOk43.Click += new System.EventHandler(this.btnOk43_Click);
            // 
            // button10
            // 
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button10.Location = new System.Drawing.Point(914, 2);
            this.button10.Margin = new System.Windows.Forms.Padding(1);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(94, 31);
            this.button10.TabIndex = 0;
            this.button10.Text = "X";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnEdit43
            // 
            this.btnEdit43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit43.Enabled = false;
            this.btnEdit43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit43.Location = new System.Drawing.Point(128, 2);
            this.btnEdit43.Margin = new System.Windows.Forms.Padding(1);
            this.btnEdit43.Name = "btnEdit43";
            this.btnEdit43.Size = new System.Drawing.Size(123, 31);
            this.btnEdit43.TabIndex = 0;
            this.btnEdit43.Text = "Edit";
            this.btnEdit43.UseVisualStyleBackColor = true;
            this.btnEdit43.Click += new System.EventHandler(this.btnOk43_Click);
            // 
            // btnRemove43
            // 
            this.btnRemove43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove43.Enabled = false;
            this.btnRemove43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove43.Location = new System.Drawing.Point(254, 2);
            this.btnRemove43.Margin = new System.Windows.Forms.Padding(1);
            this.btnRemove43.Name = "btnRemove43";
            this.btnRemove43.Size = new System.Drawing.Size(123, 31);
            this.btnRemove43.TabIndex = 0;
            this.btnRemove43.Text = "Remove";
            this.btnRemove43.UseVisualStyleBackColor = true;
            this.btnRemove43.Click += new System.EventHandler(this.btnRemove43_Click);
           
            // 
            // button15
            // 
            this.button15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.ForeColor = System.Drawing.Color.Maroon;
            this.button15.Location = new System.Drawing.Point(662, 2);
            this.button15.Margin = new System.Windows.Forms.Padding(1);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(123, 31);
            this.button15.TabIndex = 0;
            this.button15.Text = "Clear";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.btnClear42_Click);
        

            tabPage6.Controls.Add(tabMain7);
            tabPage6.Location = new System.Drawing.Point(4, 34);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new System.Drawing.Size(1012, 660);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "[Language Settings/Page Size]";
            tabPage6.UseVisualStyleBackColor = true;

            tabMain7.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabMain7.ColumnCount = 2;
            tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
            tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
         
            tabMain7.Controls.Add(this.tabEyeFindings, 0, 1);
        
            tabMain7.Controls.Add(this.tabResolution, 0, 7);
        
            tabMain7.Controls.Add(this.label88, 1, 6);
        
            tabMain7.Controls.Add(this.label83, 1, 2);
      
            tabMain7.Controls.Add(this.txtEmail, 1, 4);
      
            tabMain7.Controls.Add(this.tabTokenPrint, 0, 0);
         
            tabMain7.Controls.Add(this.btnRepairPrinter7, 1, 0);
    
            tabMain7.Controls.Add(this.label87, 1, 3);
       
            tabMain7.Controls.Add(this.btnSendMail, 1, 5);
      
            tabMain7.Controls.Add(this.tabRemarks, 0, 2);
      
            tabMain7.Controls.Add(this.lblPdfName7, 1, 1);
        
            tabMain7.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain7.Location = new System.Drawing.Point(0, 0);
            tabMain7.Name = "tabMain7";
            tabMain7.RowCount = 8;
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.14141F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.16162F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.545455F));

            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.545455F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.040404F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.545455F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.92929F));
           
            tabMain7.Size = new System.Drawing.Size(1012, 660);
            tabMain7.TabIndex = 1;
            tabMain7.Tag = "0";
            // 
            // tabEyeFindings
            // 
            this.tabEyeFindings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEyeFindings.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabEyeFindings.ColumnCount = 9;
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabEyeFindings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
           
            this.tabEyeFindings.Controls.Add(this.label17, 0, 0);
            this.tabEyeFindings.Controls.Add(this.label26, 1, 1);
            this.tabEyeFindings.Controls.Add(this.txtAxis12, 7, 2);
            this.tabEyeFindings.Controls.Add(this.txtCyL21, 2, 3);
            this.tabEyeFindings.Controls.Add(this.txtVa21, 4, 3);
            this.tabEyeFindings.Controls.Add(this.txtCyL22, 6, 3);
            this.tabEyeFindings.Controls.Add(this.txtVa22, 8, 3);
            this.tabEyeFindings.Controls.Add(this.txtSph11, 1, 2);
            this.tabEyeFindings.Controls.Add(this.txtSph12, 5, 2);
            this.tabEyeFindings.Controls.Add(this.label78, 2, 1);
            this.tabEyeFindings.Controls.Add(this.label94, 3, 1);
            this.tabEyeFindings.Controls.Add(this.label95, 4, 1);
            this.tabEyeFindings.Controls.Add(this.label96, 5, 1);
            this.tabEyeFindings.Controls.Add(this.label97, 7, 1);
            this.tabEyeFindings.Controls.Add(this.label98, 6, 1);
            this.tabEyeFindings.Controls.Add(this.label99, 8, 1);
            this.tabEyeFindings.Controls.Add(this.txtCyL11, 2, 2);
            this.tabEyeFindings.Controls.Add(this.txtSph22, 5, 3);
            this.tabEyeFindings.Controls.Add(this.txtAxis11, 3, 2);
            this.tabEyeFindings.Controls.Add(this.txtVa11, 4, 2);
            this.tabEyeFindings.Controls.Add(this.txtCyL12, 6, 2);
            this.tabEyeFindings.Controls.Add(this.txtVa12, 8, 2);
            this.tabEyeFindings.Controls.Add(this.txtSph21, 1, 3);
            this.tabEyeFindings.Controls.Add(this.txtAxis21, 3, 3);
            this.tabEyeFindings.Controls.Add(this.txtAxis22, 7, 3);

            this.tabEyeFindings.Controls.Add(this.label100, 0, 2);
            this.tabEyeFindings.Controls.Add(this.label101, 0, 3);
            this.tabEyeFindings.Controls.Add(this.label102, 0, 1);
            this.tabEyeFindings.Controls.Add(this.label103, 4, 0);

            this.tabEyeFindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEyeFindings.Location = new System.Drawing.Point(1, 94);
            this.tabEyeFindings.Margin = new System.Windows.Forms.Padding(0);
            this.tabEyeFindings.Name = "tabEyeFindings";
            this.tabEyeFindings.RowCount = 4;
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabEyeFindings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           
            this.tabEyeFindings.Size = new System.Drawing.Size(827, 105);
            this.tabEyeFindings.TabIndex = 22270;
            this.tabEyeFindings.Tag = "1";
            this.tabEyeFindings.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEyeFindings.SetColumnSpan(this.label17, 4);
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label17.Location = new System.Drawing.Point(1, 1);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(409, 25);
            this.label17.TabIndex = 251;
            this.label17.Text = "OD [Ocular Dexter  - R Eye]";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label26.Location = new System.Drawing.Point(165, 27);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(81, 25);
            this.label26.TabIndex = 243;
            this.label26.Text = "SPH";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtAxis12
            // 
            this.txtAxis12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAxis12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAxis12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAxis12.Location = new System.Drawing.Point(658, 54);
            this.txtAxis12.Margin = new System.Windows.Forms.Padding(1);
            this.txtAxis12.Name = "txtAxis12";
            this.txtAxis12.Size = new System.Drawing.Size(79, 21);
            this.txtAxis12.TabIndex = 250;
            this.txtAxis12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCyL21
            // 
            this.txtCyL21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCyL21.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCyL21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCyL21.Location = new System.Drawing.Point(248, 80);
            this.txtCyL21.Margin = new System.Windows.Forms.Padding(1);
            this.txtCyL21.MaxLength = 10;
            this.txtCyL21.Name = "txtCyL21";
            this.txtCyL21.Size = new System.Drawing.Size(79, 21);
            this.txtCyL21.TabIndex = 249;
            this.txtCyL21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtCyL21, "Type [Y/N]");
            // 
            // txtVa21
            // 
            this.txtVa21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVa21.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVa21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVa21.Location = new System.Drawing.Point(412, 80);
            this.txtVa21.Margin = new System.Windows.Forms.Padding(1);
            this.txtVa21.MaxLength = 10;
            this.txtVa21.Name = "txtVa21";
            this.txtVa21.Size = new System.Drawing.Size(79, 21);
            this.txtVa21.TabIndex = 249;
            this.txtVa21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtVa21, "Type [Y/N]");
            // 
            // txtCyL22
            // 
            this.txtCyL22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCyL22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCyL22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCyL22.Location = new System.Drawing.Point(576, 80);
            this.txtCyL22.Margin = new System.Windows.Forms.Padding(1);
            this.txtCyL22.MaxLength = 10;
            this.txtCyL22.Name = "txtCyL22";
            this.txtCyL22.Size = new System.Drawing.Size(79, 21);
            this.txtCyL22.TabIndex = 249;
            this.txtCyL22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtCyL22, "Type [Y/N]");
            // 
            // txtVa22
            // 
            this.txtVa22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVa22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVa22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVa22.Location = new System.Drawing.Point(740, 80);
            this.txtVa22.Margin = new System.Windows.Forms.Padding(1);
            this.txtVa22.MaxLength = 10;
            this.txtVa22.Name = "txtVa22";
            this.txtVa22.Size = new System.Drawing.Size(85, 21);
            this.txtVa22.TabIndex = 249;
            this.txtVa22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtVa22, "Type [Y/N]");
            // 
            // txtSph11
            // 
            this.txtSph11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSph11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSph11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSph11.Location = new System.Drawing.Point(166, 54);
            this.txtSph11.Margin = new System.Windows.Forms.Padding(1);
            this.txtSph11.Name = "txtSph11";
            this.txtSph11.Size = new System.Drawing.Size(79, 21);
            this.txtSph11.TabIndex = 247;
            this.txtSph11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSph12
            // 
            this.txtSph12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSph12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSph12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSph12.Location = new System.Drawing.Point(494, 54);
            this.txtSph12.Margin = new System.Windows.Forms.Padding(1);
            this.txtSph12.Name = "txtSph12";
            this.txtSph12.Size = new System.Drawing.Size(79, 21);
            this.txtSph12.TabIndex = 249;
            this.txtSph12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label78.Location = new System.Drawing.Point(247, 27);
            this.label78.Margin = new System.Windows.Forms.Padding(0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(81, 25);
            this.label78.TabIndex = 241;
            this.label78.Text = "CYL";
            this.label78.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label94.Location = new System.Drawing.Point(329, 27);
            this.label94.Margin = new System.Windows.Forms.Padding(0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(81, 25);
            this.label94.TabIndex = 244;
            this.label94.Text = "AXIS";
            this.label94.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label95.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label95.Location = new System.Drawing.Point(411, 27);
            this.label95.Margin = new System.Windows.Forms.Padding(0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(81, 25);
            this.label95.TabIndex = 242;
            this.label95.Text = "VA";
            this.label95.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label96.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.ForeColor = System.Drawing.Color.Green;
            this.label96.Location = new System.Drawing.Point(493, 27);
            this.label96.Margin = new System.Windows.Forms.Padding(0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(81, 25);
            this.label96.TabIndex = 246;
            this.label96.Text = "SPH";
            this.label96.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label97.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.ForeColor = System.Drawing.Color.Green;
            this.label97.Location = new System.Drawing.Point(657, 27);
            this.label97.Margin = new System.Windows.Forms.Padding(0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(81, 25);
            this.label97.TabIndex = 245;
            this.label97.Text = "AXIS";
            this.label97.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label98.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.ForeColor = System.Drawing.Color.Green;
            this.label98.Location = new System.Drawing.Point(575, 27);
            this.label98.Margin = new System.Windows.Forms.Padding(0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(81, 25);
            this.label98.TabIndex = 241;
            this.label98.Text = "CYL";
            this.label98.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label99.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label99.ForeColor = System.Drawing.Color.Green;
            this.label99.Location = new System.Drawing.Point(739, 27);
            this.label99.Margin = new System.Windows.Forms.Padding(0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(87, 25);
            this.label99.TabIndex = 242;
            this.label99.Text = "VA";
            this.label99.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtCyL11
            // 
            this.txtCyL11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCyL11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCyL11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCyL11.Location = new System.Drawing.Point(248, 54);
            this.txtCyL11.Margin = new System.Windows.Forms.Padding(1);
            this.txtCyL11.Name = "txtCyL11";
            this.txtCyL11.Size = new System.Drawing.Size(79, 21);
            this.txtCyL11.TabIndex = 247;
            this.txtCyL11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSph22
            // 
            this.txtSph22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSph22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSph22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSph22.Location = new System.Drawing.Point(494, 80);
            this.txtSph22.Margin = new System.Windows.Forms.Padding(1);
            this.txtSph22.MaxLength = 10;
            this.txtSph22.Name = "txtSph22";
            this.txtSph22.Size = new System.Drawing.Size(79, 21);
            this.txtSph22.TabIndex = 248;
            this.txtSph22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAxis11
            // 
            this.txtAxis11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAxis11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAxis11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAxis11.Location = new System.Drawing.Point(330, 54);
            this.txtAxis11.Margin = new System.Windows.Forms.Padding(1);
            this.txtAxis11.Name = "txtAxis11";
            this.txtAxis11.Size = new System.Drawing.Size(79, 21);
            this.txtAxis11.TabIndex = 247;
            this.txtAxis11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVa11
            // 
            this.txtVa11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVa11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVa11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVa11.Location = new System.Drawing.Point(412, 54);
            this.txtVa11.Margin = new System.Windows.Forms.Padding(1);
            this.txtVa11.Name = "txtVa11";
            this.txtVa11.Size = new System.Drawing.Size(79, 21);
            this.txtVa11.TabIndex = 247;
            this.txtVa11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCyL12
            // 
            this.txtCyL12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCyL12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCyL12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCyL12.Location = new System.Drawing.Point(576, 54);
        }
    }
}
