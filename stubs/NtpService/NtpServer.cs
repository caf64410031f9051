// Local stand-in for the NTP servers of 005 TX (its settings point at localhost): answers each request on UDP port 123
// of this machine as a server (mode 4) from the local clock, the request's transmit time as originate time.
// Asked counts the requests answered.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NtpService
{
    public class NtpServer
    {
        public int Asked;
        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123));

        public void Start() { new Thread(Serve) { IsBackground = true }.Start(); }

        public void Stop() { udp.Close(); }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] request;
                try { request = udp.Receive(ref from); } catch (Exception) { return; }
                if (request.Length < 48)
                    continue;
                byte[] reply = new byte[48];
                reply[0] = 0x1C;    // version 3, server
                reply[1] = 1;       // stratum: a reference clock
                Array.Copy(request, 40, reply, 24, 8);
                Stamp(reply, 32);
                Stamp(reply, 40);
                Asked++;
                udp.Send(reply, reply.Length, from);
            }
        }

        // Seconds and fraction since 1900, big-endian.
        private static void Stamp(byte[] data, int offset)
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            ulong v = ((ulong)t.TotalSeconds << 32) | (ulong)((t.Ticks % TimeSpan.TicksPerSecond) * 0x100000000L / TimeSpan.TicksPerSecond);
            for (int i = 7; i >= 0; i--, v >>= 8)
                data[offset + i] = (byte)v;
        }
    }
}
