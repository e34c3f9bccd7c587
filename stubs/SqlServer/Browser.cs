// Stands in for the SQL Server Browser service: answers the SSRP requests (UDP, port 1434) that clients send to
// find the TCP port of a named instance (Data Source=HOST\INSTANCE), naming this stand-in's port as the
// instance's. Only the one instance name from the settings is answered; the stand-in then also listens on the
// addresses of this machine's name, where such clients connect.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Browser
    {
        readonly UdpClient udp;
        readonly string instance;
        readonly byte[] answer;

        Browser(UdpClient udp, string instance, int tcpPort)
        {
            this.udp = udp;
            this.instance = instance;
            string data = $"ServerName;{Environment.MachineName};InstanceName;{instance};IsClustered;No;Version;16.0.1000.6;tcp;{tcpPort};;";
            byte[] text = Encoding.ASCII.GetBytes(data);
            answer = new byte[3 + text.Length];
            answer[0] = 0x05;                                   // SVR_RESP
            answer[1] = (byte)(text.Length & 0xff);             // RESP_SIZE, little-endian
            answer[2] = (byte)(text.Length >> 8);
            text.CopyTo(answer, 3);
        }

        /// <summary>Starts answering on the given UDP port; null (with a note) when the port is taken.</summary>
        public static Browser Start(int udpPort, string instance, int tcpPort)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Any, udpPort)); }
            catch (SocketException e)
            {
                Console.Error.WriteLine($"SQL Browser stand-in not started (UDP {udpPort}: {e.Message}); named instances are not found");
                return null;
            }
            var browser = new Browser(udp, instance, tcpPort);
            new Thread(browser.Run) { IsBackground = true, Name = "sql browser" }.Start();
            return browser;
        }

        /// <summary>Listeners on the IPv4 addresses of this machine's name (other than 127.0.0.1, listened on already), started.</summary>
        public static System.Collections.Generic.List<TcpListener> HostListeners(int tcpPort)
        {
            var list = new System.Collections.Generic.List<TcpListener>();
            IPAddress[] addresses;
            try { addresses = Dns.GetHostAddresses(Environment.MachineName); }
            catch (SocketException) { return list; }
            foreach (var address in addresses)
            {
                if (address.AddressFamily != AddressFamily.InterNetwork || address.Equals(IPAddress.Loopback)) continue;
                var listener = new TcpListener(address, tcpPort);
                try { listener.Start(); list.Add(listener); }
                catch (SocketException e) { Console.Error.WriteLine($"not listening on {address}:{tcpPort}: {e.Message}"); }
            }
            return list;
        }

        void Run()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try { request = udp.Receive(ref from); }
                catch (SocketException) { continue; }
                if (request.Length == 0) continue;
                bool wanted;
                switch (request[0])
                {
                    case 0x02: case 0x03: wanted = true; break;            // CLNT_BCAST_EX, CLNT_UCAST_EX: all instances
                    case 0x04:                                              // CLNT_UCAST_INST: one instance, name ends with NUL
                        string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                        wanted = string.Equals(name, instance, StringComparison.OrdinalIgnoreCase);
                        break;
                    default: wanted = false; break;
                }
                if (wanted)
                {
                    try { udp.Send(answer, answer.Length, from); }
                    catch (SocketException) { }
                }
            }
        }
    }
}
