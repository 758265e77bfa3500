// Stand-in for the summer portal's web servers (www.summerportal.example and the weather widget's
// www.meteored.pe), which can't be reached here. It listens on 127.0.0.1 as an HTTP proxy and
// answers each GET of http://HOST/PATH with the bytes of the file HOST/PATH in the pages folder
// (stubs/portal), and 404 where there is no such file. Usage: PortalProxy.exe PAGES_FOLDER PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PortalProxy {
    public class Proxy {
        private readonly TcpListener listener;
        private readonly string root;

        /// <summary>
        /// Starts listening on 127.0.0.1:port (0 picks a free port) and answering from root.
        /// </summary>
        public Proxy(string root, int port) {
            this.root = root;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public int Port {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Accept() {
            while (true) {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(client); });
            }
        }

        private void Answer(TcpClient client) {
            using (client) {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // Request line of a proxy: "GET http://HOST/PATH HTTP/1.1"; the headers are skipped.
                Uri uri = new Uri(reader.ReadLine().Split(' ')[1]);
                while (!String.IsNullOrEmpty(reader.ReadLine())) {
                }

                string file = Path.Combine(root, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
                bool found = File.Exists(file);
                byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not Found");
                string status = found ? "200 OK" : "404 Not Found";
                byte[] head = Encoding.ASCII.GetBytes(String.Format(
                    "HTTP/1.0 {0}\r\nContent-Type: text/html; charset=ISO-8859-1\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                    status, body.Length));
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        public static void Main(string[] args) {
            Proxy proxy = new Proxy(args[0], Int32.Parse(args[1]));
            Console.WriteLine("Portal stand-in: HTTP proxy on 127.0.0.1:{0}, pages from {1}", proxy.Port, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
