using System;
using System.Configuration;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Printer Settings: the Printing Media folder (appSettings printingMedia) that the screens
    /// write their PDF and .xls files to, as their "See Printer Settings->Printing Media"
    /// messages tell the user.
    /// </summary>
    public class PrinterSetting : Form
    {
        private Label lblPrintingMedia;
        private TextBox txtPrintingMedia;
        private Button btnOk;

        public PrinterSetting()
        {
            lblPrintingMedia = new Label();
            txtPrintingMedia = new TextBox();
            btnOk = new Button();
            lblPrintingMedia.AutoSize = true;
            lblPrintingMedia.Location = new System.Drawing.Point(12, 15);
            lblPrintingMedia.Text = "Printing Media";
            txtPrintingMedia.Location = new System.Drawing.Point(110, 12);
            txtPrintingMedia.Size = new System.Drawing.Size(260, 20);
            txtPrintingMedia.Text = ConfigurationManager.AppSettings["printingMedia"];
            btnOk.Location = new System.Drawing.Point(295, 42);
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(lblPrintingMedia);
            Controls.Add(txtPrintingMedia);
            Controls.Add(btnOk);
            ClientSize = new System.Drawing.Size(385, 75);
            Text = "Printer Settings";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DbModule.UpdateAppSettings("printingMedia", txtPrintingMedia.Text.Trim());
            Close();
        }
    }
}
