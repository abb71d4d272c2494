/*
 * Stores a typed note as a new messageMaster row over the shared DbModule connection, then clears
 * the box so another can be sent. Send checks the text, builds one parameterized INSERT stamped
 * with the login user, location, system date and a date-time id, and shows either "OK.." or the
 * exception text. Close only closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// A message left for the staff (messageMaster), from the service request page: its Tag is the
    /// doctor it comes from. The consulting and request pages show the day's messages as their inbox
    /// (get_latest_messages_on_userId).
    /// </summary>
    public class SendMessages : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;

        public SendMessages()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only note is refused before any database work, so an empty
            // message row is never inserted.
            if (txtMessage.Text.Trim().Equals(""))
            {
                MessageBox.Show("Message Missing!", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                SqlCommand cmdT = new SqlCommand("INSERT INTO messageMaster(message,fromDate,creatorId,lmyUserId,lmyDateId,messageAction,stage,srcId,locationId,formName) VALUES(@message,@fromDate,@userId,@userId,@lmyDateId,'NA',0,0,@locationId,@formName)", DbModule.con);
                // A caller-set Tag prefixes the note: Tag "A" with text " call back " stores "A:
                // call back". With no Tag, the trimmed text is stored alone.
                cmdT.Parameters.AddWithValue("@message", (this.Tag == null ? "" : this.Tag.ToString() + ": ") + txtMessage.Text.Trim());
                cmdT.Parameters.Add("@fromDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
                cmdT.Parameters.AddWithValue("@lmyDateId", CModule.dateTimeId());
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                // The form's title goes into formName, so it reads "Send Message" unless the title
                // is changed before Send.
                cmdT.Parameters.AddWithValue("@formName", this.Text);
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // The box is cleared only after the insert succeeds. On an exception the text
                // stays, so the user can try again.
                txtMessage.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            // label1
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 20);
            this.label1.Text = "Message";
            // txtMessage
            this.txtMessage.Location = new System.Drawing.Point(8, 30);
            this.txtMessage.MaxLength = 480;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(380, 120);
            this.txtMessage.TabIndex = 0;
            // btnSend
            this.btnSend.Location = new System.Drawing.Point(232, 160);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 24);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(313, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // SendMessages
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Name = "SendMessages";
            this.Text = "Send Message";
        }
    }
}
