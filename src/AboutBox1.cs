/*
 * Builds a fixed-size dialog in code with four labels and an OK button. When the form loads, it
 * fills the labels from application and assembly metadata. It closes on OK or on Enter, since OK
 * is the accept button.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The About box opened from the About menu row and the help centre: the program's name,
    /// version, copyright and company as its assembly gives them.
    /// </summary>
    public class AboutBox1 : Form
    {
        private IContainer components;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private Button okButton;

        public AboutBox1()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            object[] copyright = typeof(AboutBox1).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
            this.labelCopyright.Text = (copyright.Length > 0) ? ((System.Reflection.AssemblyCopyrightAttribute)copyright[0]).Copyright : "";
            this.labelCompanyName.Text = Application.CompanyName;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, not on the finalizer
            // path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.labelCompanyName = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.labelProductName.Location = new Point(20, 20);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(330, 20);
            this.labelVersion.Location = new Point(20, 50);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(330, 20);
            this.labelCopyright.Location = new Point(20, 80);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(330, 20);
            this.labelCompanyName.Location = new Point(20, 110);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new Size(330, 20);
            this.okButton.Location = new Point(275, 145);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(370, 185);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new EventHandler(this.AboutBox1_Load);
            this.ResumeLayout(false);
        }
    }
}
