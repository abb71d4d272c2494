/*
 * Sets layout, fonts and shared event handlers for the consultation form's vitals grid, note boxes
 * and patient-search panel.
 */
using System;
using System.Linq.Expressions;
using System.Security;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welsaren
{
    public partial class Consultation : Form
    { 
        /// <summary>
        /// Every control used here must already be constructed, because this method only sets
        /// properties on them and adds them to panels.
        /// </summary>
        private void InitializeComponentPart2()
        {
		 
            btnRemoveNinstruction4.Name = "btnRemoveNinstruction4";
            btnRemoveNinstruction4.RightToLeft = RightToLeft.No;
            tabNursingMain.SetRowSpan(btnRemoveNinstruction4, 2);
            btnRemoveNinstruction4.Size = new Size(30, 50);
            btnRemoveNinstruction4.TabIndex = 229;
            btnRemoveNinstruction4.Tag = "To Remove a Mediccine,  Click S# of the Medicine && Click here..";
            btnRemoveNinstruction4.Text = "X";
            btnRemoveNinstruction4.UseVisualStyleBackColor = true;
            btnRemoveNinstruction4.Click += new EventHandler(btnRemoveMedicine_Click); ;
            btnRemoveNinstruction4.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            btnRemoveNinstruction4.MouseHover += new EventHandler(lnkHelp2_MouseHover); 

            chkRepeat4.AutoSize = true;
            chkRepeat4.BackColor = Color.WhiteSmoke;
            chkRepeat4.Dock = DockStyle.Fill;
            chkRepeat4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkRepeat4.ForeColor = Color.Green;
            chkRepeat4.Location = new Point(334, 1);
            chkRepeat4.Margin = new Padding(3, 0, 0, 0);
            chkRepeat4.Name = "chkRepeat4";
            chkRepeat4.Size = new Size(109, 23);
            chkRepeat4.TabIndex = 239;
            chkRepeat4.Tag = "All Dept";
            chkRepeat4.Text = "Repeat ";
            toolTip1.SetToolTip(this.chkRepeat4, "Repeat Previous Instructions");
            chkRepeat4.UseVisualStyleBackColor = false;

            lblRemarksMed.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblRemarksMed.AutoSize = true;
            lblRemarksMed.BackColor = Color.WhiteSmoke;
            lblRemarksMed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRemarksMed.ForeColor = Color.Black;
            lblRemarksMed.Location = new Point(331, 25);
            lblRemarksMed.Margin = new Padding(0);
            lblRemarksMed.Name = "lblRemarksMed";
            lblRemarksMed.Size = new Size(112, 23);
            lblRemarksMed.TabIndex = 236;
            lblRemarksMed.Text = "Remarks";
            lblRemarksMed.TextAlign = ContentAlignment.MiddleLeft; 

            chkMedicinePlus4.AutoSize = true;
            chkMedicinePlus4.BackColor = Color.WhiteSmoke;
            chkMedicinePlus4.Checked = true;
            chkMedicinePlus4.CheckState = CheckState.Checked;
            tabNursingMain.SetColumnSpan(chkMedicinePlus4, 2);
            chkMedicinePlus4.Dock = DockStyle.Fill;
            chkMedicinePlus4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0); 
            chkMedicinePlus4.ForeColor = Color.Green;
            chkMedicinePlus4.Location = new Point(211, 1);
            chkMedicinePlus4.Margin = new Padding(3, 0, 0, 0);
            chkMedicinePlus4.Name = "chkMedicinePlus4";
            chkMedicinePlus4.Size = new Size(119, 23);
            chkMedicinePlus4.TabIndex = 239;
            chkMedicinePlus4.Tag = "All Dept";
            chkMedicinePlus4.Text = "Medicine";
            toolTip1.SetToolTip(this.chkMedicinePlus4, "Show Medicines along with Instuctions..");
            chkMedicinePlus4.UseVisualStyleBackColor = false;
            chkMedicinePlus4.Click += new System.EventHandler(chkMedicinePlus_Click);

            tabVitals.BackColor = Color.WhiteSmoke;
            tabVitals.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tabVitals.ColumnCount = ps;
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.843136F));
            tabVitals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.823528F));
            tabVitals.Controls.Add(this.txtCvs, 1, 3);
            tabVitals.Controls.Add(this.label52, 0, 3);
            tabVitals.Controls.Add(this.label48, 0, 0);
            tabVitals.Controls.Add(this.label45, 2, 0);
            tabVitals.Controls.Add(this.label47, 6, 0);
            tabVitals.Controls.Add(this.label49, 4, 0);
            tabVitals.Controls.Add(this.label12, 8, 0);
            tabVitals.Controls.Add(this.label50, sx, 0);
            tabVitals.Controls.Add(this.txtBpL, 6, 1);
            tabVitals.Controls.Add(this.txtSpo2w, sx, 1);
            tabVitals.Controls.Add(this.txtSpo2, 8, 1);
            tabVitals.Controls.Add(this.label35, 0, 2);
            tabVitals.Controls.Add(this.label37, 2, 2);
            tabVitals.Controls.Add(this.label43, 4, 2);
            tabVitals.Controls.Add(this.label44, 6, 2);
            tabVitals.Controls.Add(this.label46, 8, 2);
            tabVitals.Controls.Add(this.label51, sx, 2);
            tabVitals.Controls.Add(this.txtPaler, 1, 2);
            tabVitals.Controls.Add(this.txtIctus, 3, 2);
            tabVitals.Controls.Add(this.txtClenby, 5, 2);
            tabVitals.Controls.Add(this.txtCynosis, 7, 2);
            tabVitals.Controls.Add(this.txtLyron, 9, 2);
            tabVitals.Controls.Add(this.txtEduce, em, 2);
            tabVitals.Controls.Add(this.txtTempr, 0, 1);
            tabVitals.Controls.Add(this.txtPulse, 2, 1);
            tabVitals.Controls.Add(this.txtResp, 4, 1);
            tabVitals.Controls.Add(this.label53, 4, 3);
            tabVitals.Controls.Add(this.txtPs, 5, 3);
            tabVitals.Controls.Add(this.label54, 8, 3);
            tabVitals.Controls.Add(this.txtCnf, 9, 3);
            tabVitals.Controls.Add(this.label55, 0, 4);
            tabVitals.Controls.Add(this.txtPa, 1, 4);
            tabVitals.Controls.Add(this.label56, 4, 4);
            tabVitals.Controls.Add(this.txtOthers, 5, 4);
            tabVitals.Dock = DockStyle.Fill;
            tabVitals.Location = new Point(366, 23);
            tabVitals.Margin = new Padding(0);
            tabVitals.Name = "tabVitals";
            tabVitals.RowCount = 5;
            tabMainMiddle.SetRowSpan(tabVitals, 4);
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.6675F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.6675F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.6675F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66583F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66583F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66583F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tabVitals.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tabVitals.Size = new Size(444, 120);
            tabVitals.TabIndex = 1969;
            tabVitals.Tag = "1";

            this.txtCvs.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            tabVitals.SetColumnSpan(this.txtCvs, 3);
            this.txtCvs.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtCvs.Location = new Point(35, 70);
            this.txtCvs.Margin = new Padding(0);
            this.txtCvs.Name = "txtCvs";
            this.txtCvs.Size = new Size(111, 22);
            this.txtCvs.TabIndex = 249;
            this.txtCvs.KeyPress += new KeyPressEventHandler(this.txtCvs_KeyPress);

            this.label52.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label52.ForeColor = Color.Maroon;
            this.label52.Location = new Point(4, 70);
            this.label52.Margin = new Padding(3, 0, 3, 2);
            this.label52.Name = "label52";
            this.label52.Size = new Size(27, fh);
            this.label52.TabIndex = 243;
            this.label52.Text = "CVS";
            this.label52.TextAlign = ContentAlignment.MiddleRight;

            this.label48.AutoSize = true;
            this.label48.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label48, 2);
            this.label48.Dock = DockStyle.Fill;
            this.label48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label48.ForeColor = Color.FromArgb(0, 64, 0);
            this.label48.Location = new Point(1, 1);
            this.label48.Margin = new Padding(0);
            this.label48.Name = "label48";
            this.label48.Size = new Size(72, 22);
            this.label48.TabIndex = 243;
            this.label48.Text = "Temp [Fh]";
            this.label48.TextAlign = ContentAlignment.MiddleCenter;

            this.label45.AutoSize = true;
            this.label45.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label45, 2);
            this.label45.Dock = DockStyle.Fill;
            this.label45.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label45.ForeColor = Color.FromArgb(0, 64, 0);
            this.label45.Location = new Point(74, 1);
            this.label45.Margin = new Padding(0);
            this.label45.Name = "label45";
            this.label45.Size = new Size(72, 22);
            this.label45.TabIndex = 241;
            this.label45.Text = "Pulse/m";
            this.label45.TextAlign = ContentAlignment.MiddleCenter;

            this.label47.AutoSize = true;
            this.label47.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label47, 2);
            this.label47.Dock = DockStyle.Fill;
            this.label47.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label47.ForeColor = Color.FromArgb(0, 64, 0);
            this.label47.Location = new Point(220, 1);
            this.label47.Margin = new Padding(0);
            this.label47.Name = "label47";
            this.label47.Size = new Size(72, 22);
            this.label47.TabIndex = 242;
            this.label47.Text = "Bp [S-D]";
            this.label47.TextAlign = ContentAlignment.MiddleCenter;

            this.label49.AutoSize = true;
            this.label49.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label49, 2);
            this.label49.Dock = DockStyle.Fill;
            this.label49.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label49.ForeColor = Color.FromArgb(0, 64, 0);
            this.label49.Location = new Point(147, 1);
            this.label49.Margin = new Padding(0);
            this.label49.Name = "label49";
            this.label49.Size = new Size(72, 22);
            this.label49.TabIndex = 244;
            this.label49.Text = "Resp/m";
            this.label49.TextAlign = ContentAlignment.MiddleCenter;

            this.label12.AutoSize = true;
            this.label12.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label12, 2);
            this.label12.Dock = DockStyle.Fill;
            this.label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label12.ForeColor = Color.FromArgb(0, 64, 0);
            this.label12.Location = new Point(293, 1);
            this.label12.Margin = new Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(72, 22);
            this.label12.TabIndex = 246;
            this.label12.Text = "SpO2 [%]";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;

            this.label50.AutoSize = true;
            this.label50.BackColor = Color.WhiteSmoke;
            tabVitals.SetColumnSpan(this.label50, 2);
            this.label50.Dock = DockStyle.Fill;
            this.label50.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label50.ForeColor = Color.FromArgb(0, 64, 0);
            this.label50.Location = new Point(366, 1);
            this.label50.Margin = new Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new Size(77, 22);
            this.label50.TabIndex = 245;
            this.label50.Text = "SpO2/w[%]";
            this.label50.TextAlign = ContentAlignment.MiddleCenter;

            this.txtBpL.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtBpL.CharacterCasing = CharacterCasing.Upper;
           
             
            tabVitals.SetColumnSpan(this.txtBpL, 2);
            this.txtBpL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtBpL.Location = new Point(221, 25);
            this.txtBpL.Margin = new Padding(1);
            this.txtBpL.Name = "txtBpL";
            this.txtBpL.Size = new Size(70, fh);
            this.txtBpL.TabIndex = 250;
            this.txtBpL.TextAlign = HorizontalAlignment.Center;
            this.txtBpL.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);
             
            this.txtSpo2w.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtSpo2w, 2);
            this.txtSpo2w.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSpo2w.Location = new Point(367, 25);
            this.txtSpo2w.Margin = new Padding(1);
            this.txtSpo2w.Name = "txtSpo2w";
            this.txtSpo2w.Size = new Size(75, fh);
            this.txtSpo2w.TabIndex = 252;
            this.txtSpo2w.TextAlign = HorizontalAlignment.Center;
            this.txtSpo2w.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);

            this.txtSpo2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtSpo2, 2);
            this.txtSpo2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSpo2.Location = new Point(294, 25);
            this.txtSpo2.Margin = new Padding(1);
            this.txtSpo2.Name = "txtSpo2";
            this.txtSpo2.Size = new Size(70, fh);
            this.txtSpo2.TabIndex = 251;
            this.txtSpo2.TextAlign = HorizontalAlignment.Center;
            this.txtSpo2.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);

            this.label35.AutoSize = true;
            this.label35.BackColor = Color.WhiteSmoke;
            this.label35.Dock = DockStyle.Fill;
            this.label35.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label35.ForeColor = Color.DeepPink;
            this.label35.Location = new Point(1, 47);
            this.label35.Margin = new Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new Size(33, 22);
            this.label35.TabIndex = 243;
            this.label35.Text = "P";
            this.label35.TextAlign = ContentAlignment.MiddleRight;

            this.label37.AutoSize = true;
            this.label37.BackColor = Color.WhiteSmoke;
            this.label37.Dock = DockStyle.Fill;
            this.label37.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label37.ForeColor = Color.DeepPink;
            this.label37.Location = new Point(74, 47);
            this.label37.Margin = new Padding(0);
            this.label37.Name = "label37";
            this.label37.Size = new Size(33, 22);
            this.label37.TabIndex = 243;
            this.label37.Text = "I";
            this.label37.TextAlign = ContentAlignment.MiddleRight;

            this.label43.AutoSize = true;
            this.label43.BackColor = Color.WhiteSmoke;
            this.label43.Dock = DockStyle.Fill;
            this.label43.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label43.ForeColor = Color.DeepPink;
            this.label43.Location = new Point(147, 47);
            this.label43.Margin = new Padding(0);
            this.label43.Name = "label43";
            this.label43.Size = new Size(33, 22);
            this.label43.TabIndex = 243;
            this.label43.Text = "CL";
            this.label43.TextAlign = ContentAlignment.MiddleRight;

            this.label44.AutoSize = true;
            this.label44.BackColor = Color.WhiteSmoke;
            this.label44.Dock = DockStyle.Fill;
            this.label44.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label44.ForeColor = Color.DeepPink;
            this.label44.Location = new Point(220, 47);
            this.label44.Margin = new Padding(0);
            this.label44.Name = "label44";
            this.label44.Size = new Size(33, 22);
            this.label44.TabIndex = 243;
            this.label44.Text = "Cy";
            this.label44.TextAlign = ContentAlignment.MiddleRight;

            this.label46.AutoSize = true;
            this.label46.BackColor = Color.WhiteSmoke;
            this.label46.Dock = DockStyle.Fill;
            this.label46.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label46.ForeColor = Color.DeepPink;
            this.label46.Location = new Point(293, 47);
            this.label46.Margin = new Padding(0);
            this.label46.Name = "label46";
            this.label46.Size = new Size(33, 22);
            this.label46.TabIndex = 243;
            this.label46.Text = "L";
            this.label46.TextAlign = ContentAlignment.MiddleRight;

            this.label51.AutoSize = true;
            this.label51.BackColor = Color.WhiteSmoke;
            this.label51.Dock = DockStyle.Fill;
            this.label51.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label51.ForeColor = Color.DeepPink;
            this.label51.Location = new Point(366, 47);
            this.label51.Margin = new Padding(0);
            this.label51.Name = "label51";
            this.label51.Size = new Size(33, 22);
            this.label51.TabIndex = 243;
            this.label51.Text = "E";
            this.label51.TextAlign = ContentAlignment.MiddleRight;

            this.txtPaler.Anchor =((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtPaler.BackColor = SystemColors.Info;
            this.txtPaler.CharacterCasing = CharacterCasing.Upper;
            this.txtPaler.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtPaler.Location = new Point(36, 48);
            this.txtPaler.Margin = new Padding(1);
            this.txtPaler.MaxLength = 1;
            this.txtPaler.Name = "txtPaler";
            this.txtPaler.Size = new Size(36, fh);
            this.txtPaler.TabIndex = 249;
            this.txtPaler.Text = "Y";
            this.txtPaler.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtPaler, "Type [Y/N]");
            this.txtPaler.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);

            this.txtIctus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtIctus.BackColor = SystemColors.Info;
            this.txtIctus.CharacterCasing = CharacterCasing.Upper; 
            this.txtIctus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtIctus.Location = new Point(109, 48);
            this.txtIctus.Margin = new Padding(1);
            this.txtIctus.MaxLength = 1;
            this.txtIctus.Name = "txtIctus";
            this.txtIctus.Size = new Size(36, fh);
            this.txtIctus.TabIndex = 249;
            this.txtIctus.Text = "N";
            this.txtIctus.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtIctus, "Type [Y/N]");
            this.txtIctus.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);
 
            this.txtClenby.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtClenby.BackColor = SystemColors.Info;
            this.txtClenby.CharacterCasing = CharacterCasing.Upper; 
            this.txtClenby.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtClenby.Location = new Point(182, 48);
            this.txtClenby.Margin = new Padding(1);
            this.txtClenby.MaxLength = 1;
            this.txtClenby.Name = "txtClenby";
            this.txtClenby.Size = new Size(36, fh);
            this.txtClenby.TabIndex = 249;
            this.txtClenby.Text = "Y";
            this.txtClenby.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtClenby, "Type [Y/N]");
            this.txtClenby.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);

            this.txtCynosis.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtCynosis.BackColor = SystemColors.Info;
            this.txtCynosis.CharacterCasing = CharacterCasing.Upper; 
            this.txtCynosis.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtCynosis.Location = new Point(255, 48);
            this.txtCynosis.Margin = new Padding(1);
            this.txtCynosis.MaxLength = 1;
            this.txtCynosis.Name = "txtCynosis";
            this.txtCynosis.Size = new Size(36, fh);
            this.txtCynosis.TabIndex = 249;
            this.txtCynosis.Text = "N";
            this.txtCynosis.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtCynosis, "Type [Y/N]");
            this.txtCynosis.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);

            this.txtLyron.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtLyron.BackColor = SystemColors.Info;
            this.txtLyron.CharacterCasing = CharacterCasing.Upper; 
            this.txtLyron.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtLyron.Location = new Point(328, 48);
            this.txtLyron.Margin = new Padding(1);
            this.txtLyron.MaxLength = 1;
            this.txtLyron.Name = "txtLyron";
            this.txtLyron.Size = new Size(36, fh);
            this.txtLyron.TabIndex = 249;
            this.txtLyron.Text = "Y";
            this.txtLyron.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtLyron, "Type [Y/N]");
            this.txtLyron.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);

            this.txtEduce.Anchor =((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            this.txtEduce.BackColor = SystemColors.Info;
            this.txtEduce.CharacterCasing = CharacterCasing.Upper; 
            this.txtEduce.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtEduce.Location = new Point(401, 48);
            this.txtEduce.Margin = new Padding(1);
            this.txtEduce.MaxLength = 1;
            this.txtEduce.Name = "txtEduce";
            this.txtEduce.Size = new Size(41, fh);
            this.txtEduce.TabIndex = 249;
            this.txtEduce.Text = "N";
            this.txtEduce.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(this.txtEduce, "Type [Y/N]");
            this.txtEduce.KeyPress += new KeyPressEventHandler(this.txtPaler_KeyPress);

            this.txtTempr.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtTempr, 2);
            this.txtTempr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTempr.Location = new Point(2, 25);
            this.txtTempr.Margin = new Padding(1);
            this.txtTempr.Name = "txtTempr";
            this.txtTempr.Size = new Size(70, fh);
            this.txtTempr.TabIndex = 247;
            this.txtTempr.TextAlign = HorizontalAlignment.Center;
            this.txtTempr.Leave += new System.EventHandler(this.txtTempr_Leave);
            this.txtTempr.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);
            this.txtTempr.Enter += new System.EventHandler(this.txtTempr_Enter);

            this.txtPulse.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtPulse, 2);
            this.txtPulse.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtPulse.Location = new Point(75, 25);
            this.txtPulse.Margin = new Padding(1);
            this.txtPulse.Name = "txtPulse";
            this.txtPulse.Size = new Size(70, fh);
            this.txtPulse.TabIndex = 248;
            this.txtPulse.TextAlign = HorizontalAlignment.Center;
            this.txtPulse.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);

            this.txtResp.Anchor =((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtResp, 2);
            this.txtResp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtResp.Location = new Point(148, 25);
            this.txtResp.Margin = new Padding(1);
            this.txtResp.Name = "txtResp";
            this.txtResp.Size = new Size(70, fh);
            this.txtResp.TabIndex = 249;
            this.txtResp.TextAlign = HorizontalAlignment.Center;
            this.txtResp.KeyPress += new KeyPressEventHandler(this.txtTempr_KeyPress);

            this.label53.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.label53.AutoSize = true;
            this.label53.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label53.ForeColor = Color.Maroon;
            this.label53.Location = new Point(150, 72);
            this.label53.Margin = new Padding(3, 0, 3, 2);
            this.label53.Name = "label53";
            this.label53.Size = new Size(27, pih);
            this.label53.TabIndex = 243;
            this.label53.Text = "RS";
            this.label53.TextAlign = ContentAlignment.MiddleRight;

            this.txtPs.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtPs, 3);
            this.txtPs.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtPs.Location = new Point(181, 70);
            this.txtPs.Margin = new Padding(0);
            this.txtPs.Name = "txtPs";
            this.txtPs.Size = new Size(111, 22);
            this.txtPs.TabIndex = 249;
            this.txtPs.KeyPress += new KeyPressEventHandler(this.txtCvs_KeyPress);

            this.label54.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.label54.AutoSize = true;
            this.label54.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label54.ForeColor = Color.Maroon;
            this.label54.Location = new Point(296, 70);
            this.label54.Margin = new Padding(3, 0, 3, 2);
            this.label54.Name = "label54";
            this.label54.Size = new Size(27, fh);
            this.label54.TabIndex = 243;
            this.label54.Text = "CNS";
            this.label54.TextAlign = ContentAlignment.MiddleRight;

            this.txtCnf.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtCnf, 3);
            this.txtCnf.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtCnf.Location = new Point(327, 70);
            this.txtCnf.Margin = new Padding(0);
            this.txtCnf.Name = "txtCnf";
            this.txtCnf.Size = new Size(116, 22);
            this.txtCnf.TabIndex = 249;
            this.txtCnf.KeyPress += new KeyPressEventHandler(this.txtCvs_KeyPress);

            this.label55.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.label55.AutoSize = true;
            this.label55.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label55.ForeColor = Color.Maroon;
            this.label55.Location = new Point(4, 97);
            this.label55.Margin = new Padding(3, 0, 3, 2);
            this.label55.Name = "label55";
            this.label55.Size = new Size(27, pih);
            this.label55.TabIndex = 243;
            this.label55.Text = "PA";
            this.label55.TextAlign = ContentAlignment.MiddleRight;

            this.txtPa.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right))); 
            tabVitals.SetColumnSpan(this.txtPa, 3);
            this.txtPa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtPa.Location = new Point(35, 95);
            this.txtPa.Margin = new Padding(0);
            this.txtPa.Name = "txtPa";
            this.txtPa.Size = new Size(111, 22);
            this.txtPa.TabIndex = 249;
            this.txtPa.KeyPress += new KeyPressEventHandler(this.txtCvs_KeyPress);

            this.label56.AutoSize = true;
            this.label56.Dock = DockStyle.Fill;
            this.label56.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.label56.ForeColor = Color.Maroon;
            this.label56.Location = new Point(147, 93);
            this.label56.Margin = new Padding(0);
            this.label56.Name = "label56";
            this.label56.Size = new Size(33, 26);
            this.label56.TabIndex = 243;
            this.label56.Text = "Others";
            this.label56.TextAlign = ContentAlignment.MiddleRight;

            this.txtOthers.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            tabVitals.SetColumnSpan(this.txtOthers, 7);
            this.txtOthers.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtOthers.Location = new Point(181, 95);
            this.txtOthers.Margin = new Padding(0);
            this.txtOthers.Name = "txtOthers";
            this.txtOthers.Size = new Size(262, 22);
            this.txtOthers.TabIndex = 249;

            txtComplaint0.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))); 
            txtComplaint0.BackColor = SystemColors.Window;
            tabMainMiddle.SetColumnSpan(this.txtComplaint0, 5);
            this.txtComplaint0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtComplaint0.Location = new Point(2, 24);
            this.txtComplaint0.Margin = new Padding(1);
            this.txtComplaint0.Name = "txtComplaint0";
            this.txtComplaint0.Size = new Size(362, tp);
            this.txtComplaint0.TabIndex = 12924;
            this.txtComplaint0.Text = "-Type A/B/C, to Bring Down Press ENTER-"; 
            this.txtComplaint0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComplaint0_KeyDown);
            this.txtComplaint0.Enter += new System.EventHandler(this.txtComplaint0_Enter); 

            this.tableLayoutPanel43.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel43.ColumnCount = 4;
            this.tableLayoutPanel43.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.45454F));
            this.tableLayoutPanel43.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.72727F));
            this.tableLayoutPanel43.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.72727F));
            this.tableLayoutPanel43.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel43.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel43.Controls.Add(this.chkMyEntries, 2, 0);
            this.tableLayoutPanel43.Controls.Add(this.lnkHelp, 3, 0);
            this.tableLayoutPanel43.Controls.Add(this.lblHelp, 0, 0);
            this.tableLayoutPanel43.Dock = DockStyle.Fill;
            this.tableLayoutPanel43.Location = new Point(366, 1);
            this.tableLayoutPanel43.Margin = new Padding(0);
            this.tableLayoutPanel43.Name = "tableLayoutPanel43";
            this.tableLayoutPanel43.RowCount = 1;
            this.tableLayoutPanel43.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel43.Size = new Size(444, tp);
            this.tableLayoutPanel43.TabIndex = 12931;

            this.chkMyEntries.AutoSize = true;
            this.chkMyEntries.BackColor = Color.Transparent;
            this.chkMyEntries.Dock = DockStyle.Fill;
            this.chkMyEntries.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkMyEntries.ForeColor = Color.Firebrick;
            this.chkMyEntries.Location = new Point(304, 1);
            this.chkMyEntries.Margin = new Padding(3, 0, 0, 0);
            this.chkMyEntries.Name = "chkMyEntries";
            this.chkMyEntries.Size = new Size(96, iph);
            this.chkMyEntries.TabIndex = 128;
            this.chkMyEntries.Tag = "My Entries [If Dept Entries not Appearing Click here && Check]";
            this.chkMyEntries.Text = "My Entries";
            this.chkMyEntries.UseVisualStyleBackColor = false;
            this.chkMyEntries.Click += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.chkMyEntries.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            this.chkMyEntries.MouseHover += new EventHandler(lnkHelp2_MouseHover);


            this.lnkHelp.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right);
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.BackColor = Color.Transparent;
            this.lnkHelp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lnkHelp.Location = new Point(404, 4);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new Size(36, wt);
            this.lnkHelp.TabIndex = 12933;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "Help?";
            this.lnkHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);

            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = Color.WhiteSmoke;
            tableLayoutPanel43.SetColumnSpan(this.lblHelp, 2);
            this.lblHelp.Dock = DockStyle.Fill;
            this.lblHelp.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lblHelp.ForeColor = Color.Black;
            this.lblHelp.Location = new Point(1, 1);
            this.lblHelp.Margin = new Padding(0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(299, iph);
            this.lblHelp.TabIndex = 12932;
            this.lblHelp.Text = "Help: Mageta:New Case,  Red:Emergency,  Green:Consulted Today,  Black:Old, Blue:Reference"; 
            this.lblHelp.Visible = false;

            this.lblComplaint.AutoSize = true;
            this.lblComplaint.BackColor = Color.WhiteSmoke;
            tabMainMiddle.SetColumnSpan(this.lblComplaint, 5);
            this.lblComplaint.Dock = DockStyle.Fill;
            this.lblComplaint.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblComplaint.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblComplaint.Location = new Point(1, 1);
            this.lblComplaint.Margin = new Padding(0);
            this.lblComplaint.Name = "lblComplaint";
            this.lblComplaint.Size = new Size(364, tp);
            this.lblComplaint.TabIndex = 109;
            this.lblComplaint.Text = "* 1. Complaint [Min 4 Chars]";
            this.lblComplaint.TextAlign = ContentAlignment.MiddleLeft;

            tabMainMiddle.SetColumnSpan(this.txtComplaint, 5);
            this.txtComplaint.Dock = DockStyle.Fill;
            this.txtComplaint.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtComplaint.Location = new Point(2, 46);
            this.txtComplaint.Margin = new Padding(1);
            this.txtComplaint.Multiline = true;
            this.txtComplaint.Name = "txtComplaint";
            tabMainMiddle.SetRowSpan((System.Windows.Forms.Control)txtComplaint, 3);
            this.txtComplaint.ScrollBars = ScrollBars.Both;
            this.txtComplaint.Size = new Size(362, 96);
            this.txtComplaint.TabIndex = 6;
            this.txtComplaint.Leave += new System.EventHandler(this.txtComplaint_Leave);
            this.txtComplaint.Enter += new EventHandler(this.txtComplaint_Enter);
            this.txtComplaint.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);


            //
            // txtDiagnos
            //
            this.txtDiagnos.Dock = DockStyle.Fill;
            this.txtDiagnos.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDiagnos.Location = new Point(367, 189);
            this.txtDiagnos.Margin = new Padding(1);
            this.txtDiagnos.Multiline = true;
            this.txtDiagnos.Name = "txtDiagnos";
            tabMainMiddle.SetRowSpan((System.Windows.Forms.Control)this.txtDiagnos, 2);
            this.txtDiagnos.ScrollBars = ScrollBars.Vertical;
            this.txtDiagnos.Size = new Size(442, 117);
            this.txtDiagnos.TabIndex = 120;
            this.txtDiagnos.Leave += new System.EventHandler(this.txtComplaint_Leave);
            this.txtDiagnos.Enter += new System.EventHandler(this.txtComplaint_Enter);
            //
            // txtDiagnos0
            //
            this.txtDiagnos0.BackColor = SystemColors.Window;
            this.txtDiagnos0.Dock = DockStyle.Fill;
            this.txtDiagnos0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDiagnos0.Location = new Point(367, 167);
            this.txtDiagnos0.Margin = new Padding(1);
            this.txtDiagnos0.Name = "txtDiagnos0";
            this.txtDiagnos0.Size = new Size(442, tp);
            this.txtDiagnos0.TabIndex = 12936; 
            this.txtDiagnos0.Text = "-Type A/B/C, to Bring Down Press ENTER-";
            this.txtDiagnos0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComplaint0_KeyDown);
            this.txtDiagnos0.Enter += new System.EventHandler(this.txtComplaint0_Enter);

            //
            // lblDiagnos
            //
            this.lblDiagnos.AutoSize = true;
            this.lblDiagnos.BackColor = Color.WhiteSmoke;
            this.lblDiagnos.Dock = DockStyle.Fill;
            this.lblDiagnos.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDiagnos.ForeColor = Color.DarkGreen;
            this.lblDiagnos.Location = new Point(366, 144);
            this.lblDiagnos.Margin = new Padding(0);
            this.lblDiagnos.Name = "lblDiagnos";
            this.lblDiagnos.Size = new Size(444, tp);
            this.lblDiagnos.TabIndex = 12935;
            this.lblDiagnos.Text = "4. Provisional Diagnosis";
            this.lblDiagnos.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblFindings
            //
            this.lblFindings.AutoSize = true;
            this.lblFindings.BackColor = Color.WhiteSmoke;
            tabMainMiddle.SetColumnSpan(this.lblFindings, 5);
            this.lblFindings.Dock = DockStyle.Fill;
            this.lblFindings.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblFindings.ForeColor = Color.SeaGreen;
            this.lblFindings.Location = new Point(1, 308);
            this.lblFindings.Margin = new Padding(0);
            this.lblFindings.Name = "lblFindings";
            this.lblFindings.Size = new Size(364, tp);
            this.lblFindings.TabIndex = 117;
            this.lblFindings.Text = "3. Clinical Findings";
            this.lblFindings.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtFindings0
            // 
            this.txtFindings0.BackColor = SystemColors.Window;
            tabMainMiddle.SetColumnSpan(this.txtFindings0, 5);
            this.txtFindings0.Dock = DockStyle.Fill;
            this.txtFindings0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFindings0.Location = new Point(2, 331);
            this.txtFindings0.Margin = new Padding(1);
            this.txtFindings0.Name = "txtFindings0";
            this.txtFindings0.Size = new Size(362, tp);
            this.txtFindings0.TabIndex = 12927;
            this.txtFindings0.Text = "-Type A/B/C, to Bring Down Press ENTER-";
            this.txtFindings0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComplaint0_KeyDown);
            this.txtFindings0.Enter += new System.EventHandler(this.txtComplaint0_Enter);
            //
            // txtFindings
            //
            tabMainMiddle.SetColumnSpan(this.txtFindings, 5);
            this.txtFindings.Dock = DockStyle.Fill;
            this.txtFindings.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFindings.Location = new Point(2, 353);
            this.txtFindings.Margin = new Padding(1);
            this.txtFindings.Multiline = true;
            this.txtFindings.Name = "txtFindings";
            this.txtFindings.ScrollBars = ScrollBars.Vertical;
            this.txtFindings.Size = new Size(362, 198);
            this.txtFindings.TabIndex = 118;
            this.txtFindings.Leave += new System.EventHandler(this.txtComplaint_Leave);
            this.txtFindings.Enter += new System.EventHandler(this.txtComplaint_Enter);
            this.txtFindings.MouseLeave += new EventHandler(lnkHelp2_MouseLeave);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.WhiteSmoke;
            tabMainMiddle.SetColumnSpan(this.label6, 5);
            this.label6.Dock = DockStyle.Fill;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.FromArgb(0, 0, 192);
            this.label6.Location = new Point(1, 144);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(364, tp);
            this.label6.TabIndex = 117;
            this.label6.Text = "2.  Patient History";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtHistory01
            // 
            this.txtHistory01.BackColor = SystemColors.Window;
            tabMainMiddle.SetColumnSpan(this.txtHistory01, 5);
            this.txtHistory01.Dock = DockStyle.Fill;
            this.txtHistory01.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtHistory01.Location = new Point(2, 167);
            this.txtHistory01.Margin = new Padding(1);
            this.txtHistory01.Name = "txtHistory01";
            this.txtHistory01.Size = new Size(362, tp);
            this.txtHistory01.TabIndex = 12927;
            this.txtHistory01.Text = "-Type A/B/C, to Bring Down Press ENTER-";
            this.txtHistory01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComplaint0_KeyDown);
            this.txtHistory01.Enter += new System.EventHandler(this.txtComplaint0_Enter);
            //
            // txtHistory
            //
            tabMainMiddle.SetColumnSpan(this.txtHistory, 5);
            this.txtHistory.Dock = DockStyle.Fill;
            this.txtHistory.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtHistory.Location = new Point(2, 189);
            this.txtHistory.Margin = new Padding(1);
            this.txtHistory.Multiline = true;
            this.txtHistory.Name = "txtHistory";
            tabMainMiddle.SetRowSpan((System.Windows.Forms.Control)this.txtHistory, 2);
            this.txtHistory.ScrollBars = ScrollBars.Vertical;
            this.txtHistory.Size = new Size(362, 117);
            this.txtHistory.TabIndex = 118; 
            this.txtHistory.Leave += new System.EventHandler(this.txtComplaint_Leave);
            this.txtHistory.Enter += new System.EventHandler(this.txtComplaint_Enter);
            this.txtHistory.MouseLeave += new EventHandler(lnkHelp2_MouseLeave); 

            this.tabAllergey.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tabAllergey.ColumnCount = 8;
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            this.tabAllergey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tabAllergey.Controls.Add(this.txtPatientNo4, 0, 1);
            this.tabAllergey.Controls.Add(this.cmbCategory, 2, 1);
            this.tabAllergey.Controls.Add(this.btnPatientNo, 1, 1);
            this.tabAllergey.Controls.Add(this.btnPrevTreatment, 5, 0);
            this.tabAllergey.Controls.Add(this.lblAllergy, 4, 0);
            this.tabAllergey.Controls.Add(this.btnSearch, 3, 0);
            this.tabAllergey.Controls.Add(this.lblCategory, 2, 0);
            this.tabAllergey.Controls.Add(this.lblPatientNo, 0, 0);
            this.tabAllergey.Controls.Add(this.txtAllergy, 5, 1);
            this.tabAllergey.Controls.Add(this.btnCaseSheet, 6, 0);
            this.tabAllergey.Controls.Add(this.btnNewTest, 7, 0);
            this.tabAllergey.Dock = DockStyle.Fill;
            this.tabAllergey.Location = new Point(ps, 1); 
            this.tabAllergey.Margin = new Padding(0);
            this.tabAllergey.Name = "tabAllergey";
            this.tabAllergey.RowCount = 2;
            this.tabAllergey.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tabAllergey.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tabAllergey.Size = new Size(811, 57);
            this.tabAllergey.TabIndex = 0;

            // 
            // txtPatientNo4
            // 
            this.txtPatientNo4.Anchor =((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right)))); 
            this.txtPatientNo4.BackColor = Color.FromArgb(255, 255, 192);
            this.txtPatientNo4.Location = new Point(2, 30);
            this.txtPatientNo4.Margin = new Padding(1);
            this.txtPatientNo4.Name = "txtPatientNo4";
            this.txtPatientNo4.Size = new Size(94, 26);
            this.txtPatientNo4.TabIndex = 161;
            this.txtPatientNo4.TextAlign = HorizontalAlignment.Center;
            // 
            // btnPatientNo
            // 
            this.btnPatientNo.Dock = DockStyle.Fill;
            this.btnPatientNo.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPatientNo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnPatientNo.Location = new Point(98, 29);
            this.btnPatientNo.Margin = new Padding(0);
            this.btnPatientNo.Name = "btnPatientNo";
            this.btnPatientNo.Size = new Size(64, 27);
            this.btnPatientNo.TabIndex = 162;
            this.btnPatientNo.Tag = "0";
            this.btnPatientNo.Text = "&Search";
            this.btnPatientNo.UseVisualStyleBackColor = true;
            this.btnPatientNo.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // btnPrevTreatment
            // 
            this.btnPrevTreatment.Dock =DockStyle.Fill;
            this.btnPrevTreatment.Enabled = false;
            this.btnPrevTreatment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPrevTreatment.ForeColor = Color.Navy;
            this.btnPrevTreatment.Location = new Point(462, 1);
            this.btnPrevTreatment.Margin = new Padding(0);
            this.btnPrevTreatment.Name = "btnPrevTreatment";
            this.btnPrevTreatment.Size = new Size(128, 27);
            this.btnPrevTreatment.TabIndex = 12923;
            this.btnPrevTreatment.Text = "Prev Treatment/Lab";
            this.btnPrevTreatment.UseVisualStyleBackColor = true;
            this.btnPrevTreatment.Click += new System.EventHandler(this.btnPrevTreatment_Click);
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.BackColor = Color.WhiteSmoke;
            tabAllergey.SetColumnSpan(this.lblPatientNo, 2);
            this.lblPatientNo.Dock = DockStyle.Fill;
            this.lblPatientNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPatientNo.ForeColor = Color.FromArgb(192, 0, 192);
            this.lblPatientNo.Location = new Point(1, 1);
            this.lblPatientNo.Margin = new Padding(0);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new Size(161, 27);
            this.lblPatientNo.TabIndex = 106;
            this.lblPatientNo.Text = "Patient No [if, Direct]";
            this.lblPatientNo.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnCaseSheet
            // 
            this.btnCaseSheet.Dock =DockStyle.Fill;
            this.btnCaseSheet.Enabled = false;
            this.btnCaseSheet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
    }
}
