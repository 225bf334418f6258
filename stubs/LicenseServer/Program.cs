// Stand-in for the Talnelia licence server (the product's activation and registration service).
// It listens on 127.0.0.1 only and refuses every request with 403 Forbidden, printing each request line.
// The add-in reaches it through the standard proxy setting: http_proxy=http://127.0.0.1:PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LicenseServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Licence server stand-in on 127.0.0.1:{0}: every request is refused", port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Refuse(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private static void Refuse(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string requestLine = reader.ReadLine();
            int contentLength = 0;
            bool expectContinue = false;
            for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
            {
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    contentLength = int.Parse(header.Substring(15).Trim());
                if (header.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase))
                    expectContinue = true;
            }
            if (!expectContinue)
                reader.ReadBlock(new char[contentLength], 0, contentLength);
            Console.WriteLine("{0} -> 403", requestLine);
            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 403 Forbidden\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            stream.Write(response, 0, response.Length);
        }
    }
}
