using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Welsaren
{
    public partial class Consultation : Form
    {
        private void InitializeComponentPart6()
        {
        
             tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel21.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel21.TabIndex = 0;
            // 
            // tableLayoutPanel22
            // 
            tableLayoutPanel22.ColumnCount = 5;
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel22.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel22.Name = "tableLayoutPanel22";
            tableLayoutPanel22.RowCount = 2;
            tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel22.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel22.TabIndex = 0;
            // 
            // tableLayoutPanel39
            // 
            tableLayoutPanel39.ColumnCount = 8;
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tableLayoutPanel39.Controls.Add(this.groupBox9, 0, 0);
            tableLayoutPanel39.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel39.Name = "tableLayoutPanel39";
            tableLayoutPanel39.RowCount = 1;
            tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel39.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel39.TabIndex = 0;
            tableLayoutPanel39.SetColumnSpan(this.groupBox9, 8);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(tableLayoutPanel42);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(194, 94);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            // 
            // tableLayoutPanel42
            // 
            tableLayoutPanel42.ColumnCount = 5;
            tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            tableLayoutPanel42.Controls.Add(this.btnSearchPatientNo1, 2, 0);
            tableLayoutPanel42.Controls.Add(this.txtPatientNo1, 1, 0);
            tableLayoutPanel42.Controls.Add(this.lblPatientNo1, 0, 0);
            tableLayoutPanel42.Controls.Add(this.lblPatientName, 3, 0);
            tableLayoutPanel42.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel42.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel42.Name = "tableLayoutPanel42";
            tableLayoutPanel42.RowCount = 1;
            tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel42.Size = new System.Drawing.Size(188, 75);
            tableLayoutPanel42.TabIndex = 0;
            // 
            // btnSearchPatientNo1
            // 
            this.btnSearchPatientNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchPatientNo1.Location = new System.Drawing.Point(51, 3);
            this.btnSearchPatientNo1.Name = "btnSearchPatientNo1";
            this.btnSearchPatientNo1.Size = new System.Drawing.Size(rd, 69);
            this.btnSearchPatientNo1.TabIndex = 2;
            this.btnSearchPatientNo1.Text = "&Search";
            this.btnSearchPatientNo1.UseVisualStyleBackColor = true;
            // 
            // txtPatientNo1
            // 
            this.txtPatientNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPatientNo1.Location = new System.Drawing.Point(27, 3);
            this.txtPatientNo1.Name = "txtPatientNo1";
            this.txtPatientNo1.Size = new System.Drawing.Size(rn, fh);
            this.txtPatientNo1.TabIndex = 1;
            this.txtPatientNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPatientNo1
            // 
            this.lblPatientNo1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPatientNo1.AutoSize = true;
            this.lblPatientNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientNo1.Location = new System.Drawing.Point(3, 0);
            this.lblPatientNo1.Name = "lblPatientNo1";
            this.lblPatientNo1.Size = new System.Drawing.Size(rn, 75);
            this.lblPatientNo1.TabIndex = 59;
            this.lblPatientNo1.Text = "* Patient#";
            this.lblPatientNo1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPatientName
            // 
            this.lblPatientName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Location = new System.Drawing.Point(86, 31);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(0, wt);
            this.lblPatientName.TabIndex = 60;
            // 
            // tableLayoutPanel48
            // 
            tableLayoutPanel48.ColumnCount = em;
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel48.Controls.Add(button10, 9, 0);
            tableLayoutPanel48.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel48.Location = new System.Drawing.Point(3, 270);
            tableLayoutPanel48.Name = "tableLayoutPanel48";
            tableLayoutPanel48.RowCount = 1;
            tableLayoutPanel48.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel48.Size = new System.Drawing.Size(25, iph);
            tableLayoutPanel48.TabIndex = tp;
            // 
            // button10
            // 
            button10.Dock = System.Windows.Forms.DockStyle.Fill;
            button10.Location = new System.Drawing.Point(tp, 3);
            button10.Name = "button10";
            button10.Size = new System.Drawing.Size(1, wt);
            button10.TabIndex = 8;
            button10.Text = "X";
            button10.UseVisualStyleBackColor = true;
            timer2.Interval = 10000;
            timer2.Tick += new System.EventHandler(this.timer2_Tick);
            bgWorker3.WorkerReportsProgress = true;
            bgWorker3.WorkerSupportsCancellation = true;
            bgWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker3_RunWorkerCompleted);
            bgWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker3_ProgressChanged);
            timer3.Interval = 10000;
            timer3.Tag = "75";
            timer3.Tick += new System.EventHandler(this.timer3_Tick);
            bgWorker4.WorkerReportsProgress = true;
            bgWorker4.WorkerSupportsCancellation = true;
            bgWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker4_DoWork);
            bgWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker4_RunWorkerCompleted);
            bgWorker4.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker4_ProgressChanged);
            timer4.Interval = 1000;
            timer4.Tag = "75";
            timer4.Tick += new System.EventHandler(this.timer4_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(1020, 694);
            this.Controls.Add(this.tab);
            this.Name = "Consultation";
            this.Text = "Add Consultation Details";
            this.Load += new System.EventHandler(this.Consultation_Load);
            ((System.ComponentModel.ISupportInitialize)(g1)).EndInit();
            tab.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tabSide.ResumeLayout(false);
            tabSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picPhoto)).EndInit();
            tableLayoutPanel47.ResumeLayout(false);
            tableLayoutPanel47.PerformLayout();
            tabMainMiddle.ResumeLayout(false);
            tabMainMiddle.PerformLayout();
            tabNursingMain.ResumeLayout(false);
            tabNursingMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(g44)).EndInit();
            tabVitals.ResumeLayout(false);
            tabVitals.PerformLayout();
            tableLayoutPanel43.ResumeLayout(false);
            tableLayoutPanel43.PerformLayout();
            tabAllergey.ResumeLayout(false);
            tabAllergey.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            tabMain2.ResumeLayout(false);
            tableLayoutPanel35.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            tableLayoutPanel37.ResumeLayout(false);
            tableLayoutPanel37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(g52)).EndInit();
            tableLayoutPanel49.ResumeLayout(false);
            tableLayoutPanel49.PerformLayout();
            tableLayoutPanel51.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(g9)).EndInit();
            panel2.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            tableLayoutPanel36.ResumeLayout(false);
            tableLayoutPanel36.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabPage7.ResumeLayout(false);
            tabTmtNursingMain.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            tabNursingMain3.ResumeLayout(false);
            tabNursingMain3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(g33)).EndInit();
            tabNursingCpanel.ResumeLayout(false);
            tabNursingCpanel.PerformLayout();
            gbTreatment2.ResumeLayout(false);
            tableLayoutPanel31.ResumeLayout(false);
            tableLayoutPanel30.ResumeLayout(false);
            tableLayoutPanel30.PerformLayout();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(g32)).EndInit();
            tableLayoutPanel32.ResumeLayout(false);
            tableLayoutPanel32.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabTreatment.ResumeLayout(false);
            tabTreatment.PerformLayout();
            panelTmt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(g3)).EndInit();
            tabEyeFindings.ResumeLayout(false);
            tabEyeFindings.PerformLayout();
            gpbTreatment.ResumeLayout(false);
            gpbTreatment.PerformLayout();
            gpbMsg.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            pnlHistory.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel19.PerformLayout();
            tableLayoutPanel39.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            tableLayoutPanel42.ResumeLayout(false);
            tableLayoutPanel42.PerformLayout();
            tableLayoutPanel48.ResumeLayout(false);
            this.ResumeLayout(false);
        
        }
    }
}
