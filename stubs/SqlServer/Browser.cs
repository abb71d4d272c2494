// Stand-in for SQL Server: the SQL Server Browser (SSRP, UDP 1434). It answers the instance
// requests for any instance name with the port of the TDS server, so that server\INSTANCE
// connection strings reach it.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Answers SQL Server Browser requests on loopback UDP with the one TDS port it was given;
    /// unlike the real Browser, it reports any requested instance name as existing and always lists
    /// MSSQLSERVER and SQLEXPRESS.
    /// </summary>
    public sealed class Browser
    {
        const byte ClntBcastEx = 0x02, ClntUcastEx = 0x03, ClntUcastInst = 0x04, ClntUcastDac = 0x0F, SvrResp = 0x05;
        readonly int tdsPort, udpPort;
        readonly Action<string> log;

        public Browser(int tdsPort, int udpPort, Action<string> log)
        {
            this.tdsPort = tdsPort; this.udpPort = udpPort; this.log = log;
        }

        /// <summary>Binds the UDP port and answers on a background thread.</summary>
        public void Start()
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort)); }
            catch (SocketException e)
            {
                log("browser: UDP " + udpPort + " not available (" + e.Message + "); connect by port");
                return;
            }
            new Thread(() => Serve(udp)) { IsBackground = true }.Start();
            log("browser on 127.0.0.1:" + udpPort);
        }

        void Serve(UdpClient udp)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try { request = udp.Receive(ref from); }
                catch (SocketException) { continue; }
                if (request.Length == 0) continue;
                byte[] answer = null;
                switch (request[0])
                {
                    case ClntBcastEx:
                    case ClntUcastEx:
                        answer = Response(Instance("MSSQLSERVER") + Instance("SQLEXPRESS"));
                        log("browser: list of instances");
                        break;
                    case ClntUcastInst:
                    {
                        int end = Array.IndexOf(request, (byte)0, 1);
                        string name = Encoding.ASCII.GetString(request, 1, (end < 0 ? request.Length : end) - 1);
                        answer = Response(Instance(name));
                        log("browser: instance " + name + " -> port " + tdsPort);
                        break;
                    }
                    case ClntUcastDac:
                        // The DAC reply gives the ordinary TDS port, while SQL Server serves the
                        // DAC on a port of its own.
                        answer = new byte[] { SvrResp, 6, 0, 1, (byte)tdsPort, (byte)(tdsPort >> 8) };
                        break;
                }
                if (answer != null)
                {
                    try { udp.Send(answer, answer.Length, from); }
                    catch (SocketException e) { log("browser: " + e.Message); }
                }
            }
        }

        string Instance(string name)
        {
            return "ServerName;" + Environment.MachineName + ";InstanceName;" + name +
                ";IsClustered;No;Version;15.0.2000.5;tcp;" + tdsPort + ";;";
        }

        static byte[] Response(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            var answer = new byte[data.Length + 3];
            answer[0] = SvrResp;
            answer[1] = (byte)data.Length; answer[2] = (byte)(data.Length >> 8);
            Buffer.BlockCopy(data, 0, answer, 3, data.Length);
            return answer;
        }
    }
}
