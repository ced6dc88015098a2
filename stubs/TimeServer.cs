// Stand-in for the game's time server (the timeUrl that Offline asks, checktime.php), which can't be
// had: a tiny local HTTP server that answers every GET with this machine's time, in whole seconds
// since 1970 (UTC), the number Offline reads. A try starts it with `call TimeServer.Start PORT`
// (0 takes a free port; the port is printed) and maps the host with PLAY_HOSTS=timeserver.example=127.0.0.1:PORT.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TimeService
{
    public static class TimeServer
    {
        static TcpListener listener;

        /// <summary>Listens on 127.0.0.1:port (0: a free one) until Stop; returns the port.</summary>
        public static int Start(int port)
        {
            Stop();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            TcpListener mine = listener;
            new Thread(() => Serve(mine)) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public static void Stop()
        {
            listener?.Stop();
            listener = null;
        }

        static void Serve(TcpListener l)
        {
            try
            {
                while (true)
                    using (TcpClient client = l.AcceptTcpClient())
                        try { Answer(client.GetStream()); } catch (System.IO.IOException) { }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Reads the request's head, whatever it asks, and answers the time.</summary>
        static void Answer(NetworkStream s)
        {
            s.ReadTimeout = 2000;
            var head = new StringBuilder();
            var buffer = new byte[1024];
            while (!head.ToString().Contains("\r\n\r\n"))
            {
                int n = s.Read(buffer, 0, buffer.Length);
                if (n == 0) break;
                head.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
            string body = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: "
                + body.Length + "\r\nConnection: close\r\n\r\n" + body);
            s.Write(answer, 0, answer.Length);
        }
    }
}
