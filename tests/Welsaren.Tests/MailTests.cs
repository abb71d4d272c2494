using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Welsaren.Tests
{
    /// <summary>
    /// DbModule.sendMail2 mails a report file through CDO, which the stand-in in stubs/CDO-ADODB
    /// hands on to System.Net.Mail; here it reaches an SMTP server on 127.0.0.1.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// A one-connection SMTP server on 127.0.0.1 that offers AUTH LOGIN and PLAIN and keeps
        /// what the client sent; it offers STARTTLS too, notes a request for it and refuses it.
        /// </summary>
        internal class SmtpServer : IDisposable
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            Thread thread;
            public string user = "", password = "", mailFrom = "", data = "";
            public bool startTls;
            public List<string> rcptTo = new List<string>();
            public ManualResetEvent done = new ManualResetEvent(false);

            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public SmtpServer()
            {
                listener.Start();
                thread = new Thread(serve) { IsBackground = true };
                thread.Start();
            }

            static string fromBase64(string s)
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim()));
            }

            void serve()
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 30000;
                        NetworkStream ns = client.GetStream();
                        StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                        StreamWriter writer = new StreamWriter(ns, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 localhost ESMTP test");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string cmd = line.ToUpperInvariant();
                            if (cmd.StartsWith("EHLO"))
                            {
                                writer.WriteLine("250-localhost");
                                writer.WriteLine("250-AUTH LOGIN PLAIN");
                                writer.WriteLine("250-STARTTLS");
                                writer.WriteLine("250 OK");
                            }
                            else if (cmd.StartsWith("HELO")) writer.WriteLine("250 localhost");
                            else if (cmd.StartsWith("STARTTLS")) { startTls = true; writer.WriteLine("454 TLS not available"); }
                            else if (cmd.StartsWith("AUTH LOGIN"))
                            {
                                writer.WriteLine("334 VXNlcm5hbWU6");
                                user = fromBase64(reader.ReadLine());
                                writer.WriteLine("334 UGFzc3dvcmQ6");
                                password = fromBase64(reader.ReadLine());
                                writer.WriteLine("235 Authentication successful");
                            }
                            else if (cmd.StartsWith("AUTH PLAIN"))
                            {
                                string arg = line.Length > 10 ? line.Substring(10).Trim() : "";
                                if (arg.Length == 0)
                                {
                                    writer.WriteLine("334 ");
                                    arg = reader.ReadLine();
                                }
                                string[] parts = fromBase64(arg).Split('\0');
                                user = parts[1];
                                password = parts[2];
                                writer.WriteLine("235 Authentication successful");
                            }
                            else if (cmd.StartsWith("MAIL FROM:")) { mailFrom = line.Substring(10).Trim(); writer.WriteLine("250 OK"); }
                            else if (cmd.StartsWith("RCPT TO:")) { rcptTo.Add(line.Substring(8).Trim()); writer.WriteLine("250 OK"); }
                            else if (cmd.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                                StringBuilder sb = new StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".") sb.Append(line).Append("\n");
                                data = sb.ToString();
                                writer.WriteLine("250 OK queued");
                            }
                            else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 Bye"); break; }
                            else writer.WriteLine("250 OK");
                        }
                    }
                }
                catch (Exception)
                {
                }
                done.Set();
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }

        internal static void setEmailSetting(string fentry, string entryValue)
        {
            SqlCommand cmd = new SqlCommand("update companyTableSms set entryValue=@pValue where fentry=@pFentry", DbModule.con);
            cmd.Parameters.Add("@pValue", SqlDbType.VarChar).Value = entryValue;
            cmd.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = fentry;
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "insert into companyTableSms(fentry,entryValue) values(@pFentry,@pValue)";
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void SendMail2DeliversTheReportFileAsAnAttachment()
        {
            // The start connects and reads the company lines; the mail needs no more of it.
            if (DbModule.con == null || DbModule.con.State != ConnectionState.Open)
            {
                Program.setCulture();
                Program.start();
            }
            Assert.Equal(ConnectionState.Open, DbModule.con.State);
            // sendMail2 attaches printingMedia + the file name, as the report screens save it.
            string media = ConfigurationManager.AppSettings["printingMedia"];
            string fileName = (media.EndsWith("/") ? "" : "/") + "vatReport" + Guid.NewGuid().ToString("N") + ".xls";
            byte[] report = Encoding.ASCII.GetBytes("VAT report\r\nsales 1250.00\r\n");
            File.WriteAllBytes(media + fileName, report);

            string lastMailId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='dfVatReportMailId'");
            using (SmtpServer smtp = new SmtpServer())
            {
                try
                {
                    // The e-mail settings as the program keeps them, the password encrypted like
                    // the users' passwords.
                    setEmailSetting("emailSenderId", "reports@clinic.test");
                    setEmailSetting("emailSenderPwd", Convert.ToBase64String(DbModule.Encryption("mailPass1", DbModule.key)));
                    setEmailSetting("emailServer", "localhost");
                    setEmailSetting("emailPort", smtp.Port.ToString());

                    // sendMail2 ends with a message box; close each box and keep its title.
                    List<string> boxes = new List<string>();
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (f.Modal) { boxes.Add(f.Text); f.Close(); }
                        }
                    };
                    closer.Start();
                    // The report screens mail from inside the main window, whose progress bar
                    // sendMail2 moves.
                    using (MainForm main = new MainForm())
                    {
                        main.Show();
                        DbModule.sendMail2("accounts@customer.test", "vat report", fileName, "dfVatReportMailId");
                        main.Close();
                    }
                    closer.Stop();

                    Assert.True(smtp.done.WaitOne(10000));
                    Assert.Equal("[Mail Sending]", boxes.Last());
                }
                finally
                {
                    // sendMail2 keeps the address as the next default; the other tests find the
                    // registry as the start left it.
                    File.Delete(media + fileName);
                    SqlCommand cmd = new SqlCommand("update registryTable set entryValue=@pValue where fentry='dfVatReportMailId'", DbModule.con);
                    cmd.Parameters.Add("@pValue", SqlDbType.NVarChar).Value = lastMailId;
                    cmd.ExecuteNonQuery();
                }

                Assert.Equal("reports", smtp.user);
                Assert.Equal("mailPass1", smtp.password);
                Assert.Contains("reports@clinic.test", smtp.mailFrom);
                Assert.Equal("<accounts@customer.test>", smtp.rcptTo.Single());
                Assert.Contains("Subject: " + new System.Globalization.CultureInfo("en-us", false).TextInfo.ToTitleCase(DbModule.companyName.ToLower()) + "  Vat Report", smtp.data);
                Assert.Contains("Kindly see the attached file", smtp.data);
                Assert.Contains(Path.GetFileName(fileName), smtp.data);
                Assert.Contains(Convert.ToBase64String(report), smtp.data.Replace("\n", ""));
            }
        }

        /// <summary>
        /// The VAT report's own CDO mail to a mail server (not the vendor's) asks the server for TLS
        /// before it logs in, so the password never goes in clear; this server refuses TLS, and
        /// the mail fails without the log-in.
        /// </summary>
        [Fact]
        public void TheVatReportsMailAsksForTlsBeforeItSendsThePassword()
        {
            if (DbModule.con == null || DbModule.con.State != ConnectionState.Open)
            {
                Program.setCulture();
                Program.start();
            }
            string media = ConfigurationManager.AppSettings["printingMedia"];
            string fileName = (media.EndsWith("/") ? "" : "/") + "vatReport" + Guid.NewGuid().ToString("N") + ".xls";
            File.WriteAllText(media + fileName, "VAT report\r\n");
            string lastMailId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='dfVatReportMailId'");
            List<string> boxes = new List<string>();
            using (SmtpServer smtp = new SmtpServer())
            {
                try
                {
                    setEmailSetting("emailSenderId", "reports@clinic.test");
                    setEmailSetting("emailSenderPwd", Convert.ToBase64String(DbModule.Encryption("mailPass1", DbModule.key)));
                    setEmailSetting("emailServer", "localhost");
                    setEmailSetting("emailPort", smtp.Port.ToString());
                    Screens.withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
                        Screens.invoke(screen, "sendMail2", "accounts@customer.test", "vat report", fileName));
                    Assert.True(smtp.done.WaitOne(10000));
                }
                finally
                {
                    File.Delete(media + fileName);
                    SqlCommand cmd = new SqlCommand("update registryTable set entryValue=@pValue where fentry='dfVatReportMailId'", DbModule.con);
                    cmd.Parameters.Add("@pValue", SqlDbType.NVarChar).Value = lastMailId;
                    cmd.ExecuteNonQuery();
                }
                Assert.True(smtp.startTls, string.Join("|", boxes));
                Assert.Equal("", smtp.password);
                Assert.Contains(boxes, b => b.Contains("Check your Net Connection"));
            }
        }

        /// <summary>
        /// With the sender password still the placeholder that the upgrade steps store (no
        /// encrypted text), sendMail2 cannot read it; the shared connection stays usable.
        /// </summary>
        [Fact]
        public void AnUnreadableStoredPasswordLeavesTheConnectionUsable()
        {
            if (DbModule.con == null || DbModule.con.State != ConnectionState.Open)
            {
                Program.setCulture();
                Program.start();
            }
            Assert.Equal(ConnectionState.Open, DbModule.con.State);
            string lastMailId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='dfVatReportMailId'");
            using (SmtpServer smtp = new SmtpServer())
            {
                setEmailSetting("emailSenderId", "reports@clinic.test");
                setEmailSetting("emailSenderPwd", "EMAIL_SENDER_PASSWORD");
                setEmailSetting("emailServer", "localhost");
                setEmailSetting("emailPort", smtp.Port.ToString());
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Modal) f.Close();
                    }
                };
                closer.Start();
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    DbModule.sendMail2("accounts@customer.test", "vat report", "/none.xls", "dfVatReportMailId");
                    main.Close();
                }
                closer.Stop();
            }
            SqlCommand cmd = new SqlCommand("update registryTable set entryValue=@pValue where fentry='dfVatReportMailId'", DbModule.con);
            cmd.Parameters.Add("@pValue", SqlDbType.NVarChar).Value = lastMailId;
            Assert.Equal(1, cmd.ExecuteNonQuery());
        }
    }
}
