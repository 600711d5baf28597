/*
 * Tests the service and its installer through their real entry points. A subclass exposes OnStart
 * so the test can start listening, and the assembly entry point is invoked by reflection with
 * command arguments.
 */
using System.IO;
using System.Net.Sockets;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace VALNEVIK.Huxley.Server.WindowsService.Tests {
	[TestClass]
	public class HuxleyServerTests {
		private class TestService : HuxleyWindowsService {
			public void Start() {
				OnStart(new string[0]);
			}
		}

		[TestMethod]
		public void ServiceListensOnConfiguredPortUntilStopped() {
			var service = new TestService();
			service.Start();
			new TcpClient("127.0.0.1", 8080).Close();
			// A second service cannot bind the port the first one already holds.
			Assert.ThrowsException<SocketException>(() => new TestService().Start());
			service.Stop();
			// After Stop, connections to the port are refused.
			Assert.ThrowsException<SocketException>(() => new TcpClient("127.0.0.1", 8080));
		}

		[TestMethod]
		public void InstallKeepsPortAndRefusesUnknownCommand() {
			var assembly = typeof(ProjectInstaller).Assembly;
			// Expects 1, the code RunCommand returns for any command other than install.
			Assert.AreEqual(1, assembly.EntryPoint.Invoke(null, new object[] { new[] { "/instal" } }));
			Assert.AreEqual(0, assembly.EntryPoint.Invoke(null, new object[] { new[] { "/install", "/ServicePortNo=9123" } }));
			// The port given on the command line must appear in the assembly's .config file.
			StringAssert.Contains(File.ReadAllText(assembly.Location + ".config"), "9123");
		}
	}
}
