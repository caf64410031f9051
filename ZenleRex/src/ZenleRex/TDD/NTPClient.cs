using System;
using System.Net;
using System.Net.Sockets;

namespace ZenleRex.TDD
{
    /// <summary>
    /// SNTP client: asks a time server once and gives how far the local clock is off.
    /// </summary>
    public class NTPClient
    {
        private readonly string timeServer;
        private readonly byte[] data = new byte[48];
        private DateTime sent, received;

        public NTPClient(string host)
        {
            timeServer = host;
        }

        private _Mode Mode => (data[0] & 7) <= 5 && (data[0] & 7) > 0 ? (_Mode)((data[0] & 7) - 1) : _Mode.Unknown;

        /// <summary>
        /// Milliseconds to add to the local clock: ((T2 - T1) + (T3 - T4)) / 2.
        /// </summary>
        public int LocalClockOffset => (int)(((Stamp(32) - sent) + (Stamp(40) - received)).TotalMilliseconds / 2);

        public void Connect()
        {
            using (UdpClient client = new UdpClient())
            {
                client.Client.ReceiveTimeout = 5000;
                client.Connect(timeServer, 123);
                Array.Clear(data, 0, data.Length);
                // Version 3, client mode.
                data[0] = 0x1B;
                sent = DateTime.UtcNow;
                client.Send(data, data.Length);
                IPEndPoint from = null;
                byte[] reply = client.Receive(ref from);
                received = DateTime.UtcNow;
                Array.Copy(reply, data, Math.Min(reply.Length, data.Length));
            }
            if (Mode != _Mode.Server)
                throw new Exception("Not a time server reply");
        }

        private DateTime Stamp(int offset)
        {
            ulong seconds = 0, fraction = 0;
            for (int i = 0; i < 4; i++)
            {
                seconds = (seconds << 8) | data[offset + i];
                fraction = (fraction << 8) | data[offset + 4 + i];
            }
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(seconds * 1000 + fraction * 1000 / 0x100000000UL);
        }
    }
}
