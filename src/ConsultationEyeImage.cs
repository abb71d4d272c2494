/*
 * A fixed-size dialog with one stretched picture box and a Close button. Close is also the form's
 * CancelButton, so pressing Esc or Close ends ShowDialog with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The eye findings' picture page that the consultation opens as a dialog
    /// (Consultation.btnEyeFindings_Clickx): its caller uses only the constructor and ShowDialog.
    /// </summary>
    public class ConsultationEyeImage : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox picEye;
        private Button btnClose;

        public ConsultationEyeImage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picEye = new PictureBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.picEye.Name = "picEye";
            this.picEye.Location = new System.Drawing.Point(12, 12);
            this.picEye.Size = new System.Drawing.Size(560, 380);
            this.picEye.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(497, 400);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.picEye);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 436);
            this.Name = "ConsultationEyeImage";
            this.Text = "Eye Findings";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container before the base form releases its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
