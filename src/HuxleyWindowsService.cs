/*
 * Hosts the Huxley server as a Windows service. OnStart creates a HuxleySelfHostServer, obtains
 * its persistent connection and then starts its services. OnStop stops the services, releases the
 * connection and drops the host, which is the only state the two share. A failed start runs OnStop
 * before rethrowing.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using VALNEVIK.Huxley.Server.Common;
using VALNEVIK.Huxley.VersionIndependent.Utilities.Logging;

namespace VALNEVIK.Huxley.Server.WindowsService {
	public enum EventIds {
		ServerStarted = 500,
		ServerStopped = 501,
		ServerFaulted = 600
	}

	public class HuxleyWindowsService : ServiceBase {
		private HuxleySelfHostServer _huxleyServerHost;

		private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

		public HuxleyWindowsService() {
			Initialize();
		}

		protected override void OnStart(string[] args) {
			try {
				Trace.WriteLine("Huxley Server Starting.");
				_huxleyServerHost = new HuxleySelfHostServer();
				_huxleyServerHost.ObtainPersistentConnection();
				_huxleyServerHost.StartServices();
				Logger.Information("Huxley Server started.");
			} catch (Exception ex) {
				Logger.ErrorException("Huxley Server failed to started.", ex);
				// Tears down whatever was built before the failure; OnStop does nothing if the
				// host was never assigned.
				OnStop();
				throw;
			}
		}

		protected override void OnStop() {
			Trace.WriteLine("Huxley Server Stopping.");
			if (_huxleyServerHost != null) {
				_huxleyServerHost.StopServices();
				_huxleyServerHost.ReleasePersistentConnection();
				// Clearing the field makes a repeated OnStop call do nothing.
				_huxleyServerHost = null;
				Logger.Information("Huxley Server stopped.");
			}
		}

		private void Initialize() {
			Logger.Information("Huxley Server constructed.");
			// With version 4.2, the name becomes "VALNEVIK AccountRight Server 4.2".
			ServiceName = $"VALNEVIK AccountRight Server {AssemblyVersionInfo.VersionNo}";
			// Lets ServiceBase record start and stop events in the event log.
			AutoLog = true;
		}

		[Conditional("DEBUG_SERVICE")]
		static void EnableDebugging() {
			Debugger.Launch();
		}
	}
}
