// Stand-in for the Huxley server library: it only listens on the service port.
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace VALNEVIK.Huxley.Server.Common {
	public class HuxleySelfHostServer {
		private TcpListener _listener;

		public void ObtainPersistentConnection() {
			Trace.WriteLine("Persistent connection obtained.");
		}

		public void StartServices() {
			_listener = new TcpListener(IPAddress.Loopback, int.Parse(ConfigurationManager.AppSettings["ServicePortNo"]));
			_listener.Start();
		}

		public void StopServices() {
			_listener?.Stop();
		}

		public void ReleasePersistentConnection() {
			Trace.WriteLine("Persistent connection released.");
		}
	}
}
