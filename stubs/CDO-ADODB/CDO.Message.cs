// Stands in for CDO.Message and CDO.MessageClass of the CDO COM interop. Send hands the message
// on to System.Net.Mail with the server, port, credentials, SSL flag and time-out that the
// Configuration fields hold after their Update, as CDO would send it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace CDO
{
    public class Message
    {
        private readonly Configuration configuration = new Configuration();
        private readonly List<string> attachments = new List<string>();

        public IConfiguration Configuration
        {
            get { return configuration; }
        }

        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string TextBody { get; set; }

        // url: a file path or file: URL; user and password are for fetching it and are not needed here
        public void AddAttachment(string url, string userName, string password)
        {
            string path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            if (!File.Exists(path))
                throw new FileNotFoundException("The attachment could not be opened: " + url, path);
            attachments.Add(path);
        }

        public void Send()
        {
            using (MailMessage mail = new MailMessage())
            using (SmtpClient client = new SmtpClient())
            {
                mail.From = new MailAddress(From);
                foreach (string to in (To ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (to.Trim().Length > 0) mail.To.Add(new MailAddress(to.Trim()));
                }
                mail.Subject = Subject ?? "";
                mail.Body = TextBody ?? "";
                foreach (string path in attachments)
                {
                    mail.Attachments.Add(new Attachment(path));
                }

                switch (configuration.Number("sendusing", 0))
                {
                    case (int)CdoSendUsing.cdoSendUsingPort:
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        client.Host = configuration.Text("smtpserver");
                        client.Port = configuration.Number("smtpserverport", 25);
                        client.EnableSsl = configuration.Flag("smtpusessl");
                        client.Timeout = configuration.Number("smtpconnectiontimeout", 30) * 1000;
                        switch (configuration.Number("smtpauthenticate", 0))
                        {
                            case 1: // basic: the user name and password in the fields
                                client.UseDefaultCredentials = false;
                                client.Credentials = new NetworkCredential(configuration.Text("sendusername") ?? "", configuration.Text("sendpassword") ?? "");
                                break;
                            case 2: // NTLM: the logged-on user
                                client.UseDefaultCredentials = true;
                                break;
                            default:
                                client.UseDefaultCredentials = false;
                                client.Credentials = null;
                                break;
                        }
                        break;
                    case (int)CdoSendUsing.cdoSendUsingPickup:
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = configuration.Text("smtpserverpickupdirectory");
                        break;
                    default:
                        throw new InvalidOperationException("The \"SendUsing\" configuration value is invalid.");
                }
                try
                {
                    client.Send(mail);
                }
                finally
                {
                    // Mono's MailMessage.Dispose leaves its attachments' files open; each is closed here.
                    foreach (Attachment attachment in mail.Attachments) attachment.Dispose();
                }
            }
        }
    }

    public class MessageClass : Message
    {
    }
}
