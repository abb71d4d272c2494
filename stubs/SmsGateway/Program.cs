// Stand-in for an SMS gateway: an HTTP server on 127.0.0.1 that takes a send request (GET query or
// POST form) naming the number(s) and the text under the parameter names given by --to and --msg
// (the program's toCap and msgCap settings, "to" and "msg" by default), and records each message
// as one line "number<TAB>text" in the --log file (else on standard output). Several numbers may
// be given, separated by commas. The answer is "OK <n>" for n messages taken, or 400 with the
// missing parameter's name.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;

namespace SmsGatewayStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8025;
            string logPath = null, toName = "to", msgName = "msg";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--log") logPath = args[i + 1];
                else if (args[i] == "--to") toName = args[i + 1];
                else if (args[i] == "--msg") msgName = args[i + 1];
                else { Console.Error.WriteLine("usage: SmsGateway [--port N] [--log FILE] [--to NAME] [--msg NAME]"); return 2; }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SMS gateway stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                NameValueCollection values = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
                if (ctx.Request.HttpMethod == "POST")
                {
                    using (StreamReader body = new StreamReader(ctx.Request.InputStream, ctx.Request.ContentEncoding))
                        values.Add(HttpUtility.ParseQueryString(body.ReadToEnd()));
                }
                string to = values[toName], text = values[msgName], answer;
                if (string.IsNullOrWhiteSpace(to) || text == null)
                {
                    ctx.Response.StatusCode = 400;
                    answer = "missing " + (string.IsNullOrWhiteSpace(to) ? toName : msgName);
                }
                else
                {
                    int n = 0;
                    foreach (string number in to.Split(','))
                    {
                        if (number.Trim() == "") continue;
                        string line = number.Trim() + "\t" + text.Replace('\n', ' ').Replace('\r', ' ');
                        if (logPath == null) Console.WriteLine(line);
                        else File.AppendAllText(logPath, line + Environment.NewLine);
                        n++;
                    }
                    answer = "OK " + n;
                }
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = "text/plain";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
