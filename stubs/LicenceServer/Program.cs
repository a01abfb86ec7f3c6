// Stand-in for the vendor's licence server, which can't be had here. It listens on 127.0.0.1 at the
// port given as its argument (reached as an HTTP proxy) and refuses every activation request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace LicenceServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    string requestLine = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }

                    // A proxy is sent the absolute URI, a server only the path; both parse here.
                    string[] parts = requestLine.Split(' ');
                    Uri uri = new Uri(new Uri("http://localhost/"), parts.Length > 1 ? parts[1] : "/");
                    string key = HttpUtility.ParseQueryString(uri.Query)["license_key"] ?? "";
                    string body = "{\"activated\":false,\"code\":\"101\",\"error\":\"Invalid License Key: "
                        + HttpUtility.JavaScriptStringEncode(key) + "\"}";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: "
                        + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
