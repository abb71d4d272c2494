/*
 * Checks DbModule.sendMail2 and the VAT report screen's mail against SmtpServer, an SMTP server on
 * a background thread that takes one connection on a free loopback port and records what the
 * client sends. Each test opens the database if needed, stores the mail settings in
 * companyTableSms through setEmailSetting, points them at the server's port, and runs the send
 * while a timer closes modal boxes. Each test then waits on the server's done event and checks the
 * recorded user, password, sender, recipients and message data. The registry value
 * dfVatReportMailId, which sendMail2 overwrites, is read first and written back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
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
        /// what the client sent; it offers STARTTLS too, notes a request for it and goes on over
        /// TLS with a self-signed certificate for localhost, which the client takes while the
        /// server runs (that one certificate alone), or, made with refuseTls, refuses it.
        /// </summary>
        internal class SmtpServer : IDisposable
        {
            /// <summary>
            /// Base64 PKCS#12 data holding the server's certificate and key; the next line loads
            /// it.
            /// </summary>
            const string pfx = "MIIJSQIBAzCCCQ8GCSqGSIb3DQEHAaCCCQAEggj8MIII+DCCA68GCSqGSIb3DQEHBqCCA6AwggOcAgEAMIIDlQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQIdL3lhrwl0+MCAggAgIIDaFKaV2vPv0M5T2Kx2WbIKqEtNmO8eAKaJGwrIinj0uZjTqaxGH1UMUg3dD/azh6Th9rppBgBEBgAR5OYmAWFVcst8FIhpKFfF/phLwMzRkYnCsRoKSVm/AjLSJCcZJrcDDojRARJGgS2qtVktKken7bL0s9uNhol5wD97C6F3yTO9RbdRYKr3aECmTGAxKMBRVednhc2I3x3T6k7/RCi206teaXsdM/e2apnwiTn0xzTQBC2RjxciQrJ7nPbE72HnIveyvei+nLW+hOGJ+mIN6eemYM4/vaWeT6M+Ohx+px8Btj2VUKaSGjThtl6mzzigPvYKicQiW7hnVJ7H1LDX21g992a2ejEd759oOFm+7CV2LOtwqlm0pxBOllR4EgAuotYngnIMy+1ZGVkZRHkSeeSPzwQV6MHtqoqh0RKC17Kjz5lamyCAxrYl5BMBUmv/n4R+cfTF87dHA0lnT1Xej5gWbPES61CRpi17C3Ed36zfMAuWu09QKUm0FMeNnyHarIWmVWCoppWKZBx0X6aMdkw24180u97Jscr2Un7aCxkEZ6FzUrLI6Oz4E4tx6dPY7mv+hK9nn7K32idLWKopT314K3x05/wdNiU2DcxKwZeeiK53Nct1JMNc+iKeNuefzajCqLJQ/GMs7Xn70H9LYNF+tXO2pPi66ZO/hWTXl3XpAeJIx3N+2NDdNaooTX8OrRQFQ1cV4G+tqn2HLDqUE6eRLJJu/bx0ez5o63GK0Tp3EOozF+ymvnmRiEEQO4Ss+JAxouWvDiMaR7g7UaSjrPZbmJS+ZD5maTOKpe6HkNauxio4Oa4GpB1YuhmdXQjUnZmw5btxYcm98ZCQNpZd5WM1CZYGEwxXpK2rfd+Bvk1fFx/q811zkofDX0wZVBXeno0CiEk+QgtJ7a3jZti3Lr/OQCsWZv2BIt7/PpplZtfJCcIwIAteXKoCRIu5ETu/zfMTz2cxJj0UJJsPweSx9POEJw/O8VdLwCsb7EcV3YWEK9DMCV+uSHjwScgLEjSpJ/wUU4qB6SIcu/qHwhi4RwsetaVFvq3G9Ud7zc3kuQNs9xob7pYo3HQi/rJuapocymHo713RXT1Von8iflXtXjzEEfzIllBDdzVD44JiKJ9g8CalLs9wQLN6KPbVNYXU7zvqCUT31gjMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKgggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECAXj8xH+7bNhAgIIAASCBMgdMVO8oPRQLdwyUvTRn3zX4B3K950VgVIS4JFCyZfeoAC6XogpUFHCZi6sA4ecb00xAkNOWrCCSJHmWclt/AbEBNtG+3jFdJS/5+O4Pwl6teVwpqltNcaUGEY4kMGDbOZxTiM7yXwe8AFfvQ4TmuHTiiAn2/ZHzbggRMppdicdal+7FKk7Wy0Id7oKALr55VesQtxSK68TjcugvfMEN68qTCpPiPYCk5P1E1hH3ONFn7v93mvU/uRgB1ZOYgFLp8RXbJJIYk5sSavGvU5s2p5nvoXCdi8bYBHRGdAlFabCQ/t4xu14Wmc66VdKm4KlGENthF5LL3NfK3SwFjSwS6pHW5aTiDd5I7WRxm5unf/EueCliWwxlpTlwJwpYOgluOrg7epH9MIi/NwrQy74n6DagxNi78b28gL7OdccNBk/DkklIiytzUDlfd/ElqArszgc85ScHTgiJSZy8WU9zn3OL6fmnPcyxxIKeR6MSpmHeYcXRQcYsIAWZtErvFImjrHUs9eZjUMOnky6y0wYbv43hjqdFT5YT7B3TuNFy9NJF/ZDg2neYjmQ1Kokspsnm9Awyo5sAfWo/7RohHLxNoo2MMs18TIqiuLey/KpTrahuxtIXjcrNaq472Hu8MlZAm+6GNMzD/ptJBYCYk3mMgJMcXQgcSoDX0/Rp9keYgd7Z1YbNjReggHEflIV6YiegdLFwwyBcoUhRJjIYhoTVOdyRRSYVTwn6ylKjaKwWKtFft4yR0Mj9MogotU9JsM+w0JbQfsYCCSWlbCIXsN0YLW9jIi0Y/BliT1meHn8juwM0kYiqJsrAlKNYYSOJcHMNwZwiUCJcIS7oh0ntzjqFKaBrzNcQC7KVBofDlq7N1iu2GLa2SIalMvuEsQXvYo98RgksX2LvUTwTdTpKVFObSlwXqoi62a2Bolw9G0axKO/mpcfAywy5/vtPqIOlZHWmH0lAw21bn3GPGppiJWbGs81b0ymKmMbBKSuqDiRTuQQx4oxmyxmu14i/y2/dzWSuGl/2XM8ohNE/dGntjWvw1gk0D4QaLmnfde6nV9Mim7l+1HlgjuULG0mOaxnczo1wMXOz0k1xHp++oSuTwG5m+vyqHCdpeBl9TnbpoVBiezdjS6gxq5E1P8ZeCYPNLc5jZHM5s2XOlvqvVQudWfwBgnDy0rZ2pa/x1hgRfh60JuFdHOgKV9gu+mM5kzY8Mg/4fKTTSbhg1CZII08SGSUEsMfpzoWDl+41dJEgn6n9be4OMTpcCokkVsSBXkbMN98lhkdVpV98Afq/CnsITH/CfnPC49yPBQB0946M5mkMvt6IrpuemVK/lq6aML0RQEQSN3SSmPu7KTYwhxtERNout8ebRBr3B8+AZxSzCR6YhJjyuT+R1vimGLJGtNq8kdb7Uzmbp50ahvyfw5lA4ALmRZos9FiyBzoG1Wwg/hIEN/4gQNmrT4YG5KK+zmGfd4lqIqKO55U8bABSB0pQ4uEZpESgS2D/QMCTsCjBOGif28x68ny5iVwNXa8v8pMsYjAwtdyH8auOOIJxkURXG1FTJgNeCTtoZla34a0jQhgrbFIfmu37GiiMUhAvMAd4ahNxw3q9a3Mrlpbef87M4PKxnCWeLapesi/WrAxJTAjBgkqhkiG9w0BCRUxFgQU0Sz1SmBfoXdaFKCuE3QFq0pKFUAwMTAhMAkGBSsOAwIaBQAEFHLhKcQWWo6w129Ysr3zTwBGoKrQBAgev7qs/LJ9hgICCAA=";
            /// <summary>
            /// Static, so it is loaded once and shared by every server in the process.
            /// </summary>
            static X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(pfx), "");
            /// <summary>
            /// Port 0 lets the system choose a free port; Port reads it back after Start.
            /// </summary>
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            Thread thread;
            bool refuseTls;
            /// <summary>
            /// The process-wide validation callback as it was when the server was made; Dispose
            /// puts it back.
            /// </summary>
            RemoteCertificateValidationCallback lastCheck = ServicePointManager.ServerCertificateValidationCallback;
            /// <summary>
            /// Written by the server thread and read by the tests only after done is set.
            /// </summary>
            public string user = "", password = "", mailFrom = "", data = "";
            /// <summary>
            /// startTls is set when STARTTLS is asked for, whether it is granted or refused.
            /// authOverTls records whether AUTH came over the TLS stream.
            /// </summary>
            public bool startTls, authOverTls;
            public List<string> rcptTo = new List<string>();
            /// <summary>
            /// Set when serve ends, normally or through an exception, so WaitOne in the tests
            /// returns.
            /// </summary>
            public ManualResetEvent done = new ManualResetEvent(false);

            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public SmtpServer(bool refuseTls = false)
            {
                this.refuseTls = refuseTls;
                // Until Dispose, every TLS client in the process accepts only a certificate whose
                // hash equals this server's certificate.
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                    cert.GetCertHashString() == certificate.GetCertHashString();
                listener.Start();
                // A background thread does not keep the test process alive if no client ever
                // connects.
                thread = new Thread(serve) { IsBackground = true };
                thread.Start();
            }

            static string fromBase64(string s)
            {
                // Trims first, because lines read from the client may carry spaces around the
                // Base64 text.
                return Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim()));
            }

            void serve()
            {
                try
                {
                    // Takes only one connection; when the session ends, serve ends with it.
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        // After 30 seconds of silence, ReadLine throws, and the catch below ends
                        // the session.
                        client.ReceiveTimeout = 30000;
                        Stream ns = client.GetStream();
                        StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                        // SMTP lines end in CRLF; AutoFlush sends each reply as soon as it is
                        // written.
                        StreamWriter writer = new StreamWriter(ns, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 localhost ESMTP test");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Commands are matched in upper case, while values are cut from the
                            // original line so that their case is kept.
                            string cmd = line.ToUpperInvariant();
                            if (cmd.StartsWith("EHLO"))
                            {
                                // A multi-line EHLO reply: "250-" marks lines that continue, and
                                // the closing "250 " ends it.
                                writer.WriteLine("250-localhost");
                                writer.WriteLine("250-AUTH LOGIN PLAIN");
                                writer.WriteLine("250-STARTTLS");
                                writer.WriteLine("250 OK");
                            }
                            else if (cmd.StartsWith("HELO")) writer.WriteLine("250 localhost");
                            else if (cmd.StartsWith("STARTTLS") && refuseTls) { startTls = true; writer.WriteLine("454 TLS not available"); }
                            else if (cmd.StartsWith("STARTTLS"))
                            {
                                // Set before the handshake, so the request is recorded even if the
                                // handshake fails.
                                startTls = true;
                                writer.WriteLine("220 Ready to start TLS");
                                SslStream ssl = new SslStream(ns);
                                // The 220 reply goes out in clear text first; the handshake then
                                // runs on the same network stream.
                                ssl.AuthenticateAsServer(certificate);
                                ns = ssl;
                                // The reader and writer are built again over the TLS stream,
                                // because the old ones still wrap the plain stream.
                                reader = new StreamReader(ns, Encoding.ASCII);
                                writer = new StreamWriter(ns, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            }
                            else if (cmd.StartsWith("AUTH LOGIN"))
                            {
                                // True only after a STARTTLS has replaced ns with the TLS stream.
                                authOverTls = ns is SslStream;
                                writer.WriteLine("334 VXNlcm5hbWU6");
                                // AUTH LOGIN sends two prompts, each answered by one Base64 line:
                                // the user, then the password.
                                user = fromBase64(reader.ReadLine());
                                writer.WriteLine("334 UGFzc3dvcmQ6");
                                password = fromBase64(reader.ReadLine());
                                writer.WriteLine("235 Authentication successful");
                            }
                            else if (cmd.StartsWith("AUTH PLAIN"))
                            {
                                authOverTls = ns is SslStream;
                                // "AUTH PLAIN" is 10 characters long; anything after it is the
                                // initial response. Otherwise the server prompts with "334 " and
                                // reads the next line.
                                string arg = line.Length > 10 ? line.Substring(10).Trim() : "";
                                if (arg.Length == 0)
                                {
                                    writer.WriteLine("334 ");
                                    arg = reader.ReadLine();
                                }
                                // The PLAIN payload is authzid, user and password, separated by
                                // NUL. "\0reports\0mailPass1" splits into "", "reports" and
                                // "mailPass1".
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
                // Restores the callback saved at construction. Stopping the listener makes a
                // pending accept throw, which ends serve.
                ServicePointManager.ServerCertificateValidationCallback = lastCheck;
                listener.Stop();
            }
        }

        /// <summary>
        /// Updates the setting's row, and inserts one only when no row was updated, so a setting is
        /// never stored twice.
        /// </summary>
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

        /// <summary>
        /// Sends a report file through sendMail2 and checks the log-in, the envelope, the subject,
        /// the text and the attachment that the server received.
        /// </summary>
        [Fact]
        public void SendMail2DeliversTheReportFileAsAnAttachment()
        {
            // The start connects and reads the company lines; the mail needs no more of it.
            if (DbModule.con == null || DbModule.con.State != ConnectionState.Open)
            {
                // The program is started only when no open connection exists, so the test runs
                // alone or after others.
                Program.setCulture();
                Program.start();
            }
            Assert.Equal(ConnectionState.Open, DbModule.con.State);
            // sendMail2 attaches printingMedia + the file name, as the report screens save it.
            string media = ConfigurationManager.AppSettings["printingMedia"];
            // The name begins with "/" unless printingMedia already ends with one. The 32-digit
            // Guid makes the file new on each run.
            string fileName = (media.EndsWith("/") ? "" : "/") + "vatReport" + Guid.NewGuid().ToString("N") + ".xls";
            // Known bytes, so that their Base64 can be found in the message data.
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
                    // The password is stored as DbModule.Encryption's output for mailPass1 under
                    // DbModule.key, in Base64; the server must receive mailPass1 back.
                    setEmailSetting("emailSenderPwd", Convert.ToBase64String(DbModule.Encryption("mailPass1", DbModule.key)));
                    setEmailSetting("emailServer", "localhost");
                    setEmailSetting("emailPort", smtp.Port.ToString());

                    // sendMail2 ends with a message box; close each box and keep its title.
                    List<string> boxes = new List<string>();
                    // A Windows Forms timer ticks on the UI thread, so it runs while a modal box's
                    // message loop waits. Every 200 ms it closes each modal form and keeps its
                    // title.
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

                    // Up to 10 seconds for the server's session to end.
                    Assert.True(smtp.done.WaitOne(10000));
                    // The last box closed has the title "[Mail Sending]".
                    Assert.Equal("[Mail Sending]", boxes.Last());
                }
                finally
                {
                    // sendMail2 keeps the address as the next default; the other tests find the
                    // registry as the start left it.
                    File.Delete(media + fileName);
                    // Runs even when the send fails, so the other tests find the registry value as
                    // it was.
                    SqlCommand cmd = new SqlCommand("update registryTable set entryValue=@pValue where fentry='dfVatReportMailId'", DbModule.con);
                    cmd.Parameters.Add("@pValue", SqlDbType.NVarChar).Value = lastMailId;
                    cmd.ExecuteNonQuery();
                }

                // The log-in user the server saw is "reports", the part of the sender id before
                // the "@".
                Assert.Equal("reports", smtp.user);
                Assert.Equal("mailPass1", smtp.password);
                // The mail server is not the vendor's: the log-in went over TLS.
                Assert.True(smtp.authOverTls);
                Assert.Contains("reports@clinic.test", smtp.mailFrom);
                // The one recipient, in angle brackets as sent in RCPT TO.
                Assert.Equal("<accounts@customer.test>", smtp.rcptTo.Single());
                // The company name lower-cased and title-cased, then two spaces and the
                // title-cased subject. "ABC CLINIC" gives "Subject: Abc Clinic  Vat Report".
                Assert.Contains("Subject: " + new System.Globalization.CultureInfo("en-us", false).TextInfo.ToTitleCase(DbModule.companyName.ToLower()) + "  Vat Report", smtp.data);
                Assert.Contains("Kindly see the attached file", smtp.data);
                Assert.Contains(Path.GetFileName(fileName), smtp.data);
                // Line breaks are removed from the data first, so that a Base64 attachment split
                // over lines matches in one piece.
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
            // This server answers STARTTLS with 454.
            using (SmtpServer smtp = new SmtpServer(true))
            {
                try
                {
                    setEmailSetting("emailSenderId", "reports@clinic.test");
                    setEmailSetting("emailSenderPwd", Convert.ToBase64String(DbModule.Encryption("mailPass1", DbModule.key)));
                    setEmailSetting("emailServer", "localhost");
                    setEmailSetting("emailPort", smtp.Port.ToString());
                    // The VAT report screen's own sendMail2 is invoked with three arguments inside
                    // the screen, and its boxes are gathered.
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
                // On failure the message lists the boxes that were shown.
                Assert.True(smtp.startTls, string.Join("|", boxes));
                // The password is still empty, because no AUTH reached the server.
                Assert.Equal("", smtp.password);
                // The failed send ends with a box asking to check the net connection.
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
                // Plain text, not the Base64 of encrypted bytes, so sendMail2 cannot turn it back
                // into a password.
                setEmailSetting("emailSenderPwd", "EMAIL_SENDER_PASSWORD");
                setEmailSetting("emailServer", "localhost");
                setEmailSetting("emailPort", smtp.Port.ToString());
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Modal boxes are only closed here; their titles are not kept.
                        if (f.Modal) f.Close();
                    }
                };
                closer.Start();
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    // The file name leads to no file; this test checks only the connection
                    // afterwards.
                    DbModule.sendMail2("accounts@customer.test", "vat report", "/none.xls", "dfVatReportMailId");
                    main.Close();
                }
                closer.Stop();
            }
            SqlCommand cmd = new SqlCommand("update registryTable set entryValue=@pValue where fentry='dfVatReportMailId'", DbModule.con);
            cmd.Parameters.Add("@pValue", SqlDbType.NVarChar).Value = lastMailId;
            // The update must reach exactly one row, which shows that the shared connection still
            // runs commands after the failed send.
            Assert.Equal(1, cmd.ExecuteNonQuery());
        }
    }
}
