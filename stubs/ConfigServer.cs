// Stand-in for the ads config server: serves one config on loopback and points HttpClient's default proxy at it, so the scripts' URL stays as it is.
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class ConfigServer {
	public static void Serve (string config) {
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Task.Run (() => {
			while (true) {
				using (TcpClient client = listener.AcceptTcpClient ()) {
					NetworkStream stream = client.GetStream ();
					StreamReader reader = new StreamReader (stream);
					while (!string.IsNullOrEmpty (reader.ReadLine ())) { }
					stream.Write (Encoding.UTF8.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount (config) + "\r\nConnection: close\r\n\r\n" + config));
				}
			}
		});
	}
}
