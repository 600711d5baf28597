/*
 * Hosts or installs Windows services from a map of service types (keys) to installer types
 * (values). With no arguments, every key type is created and all are passed to ServiceBase.Run
 * together. The install command creates each value type as an Installer, gives it the remaining
 * arguments and its assembly path, and runs Install.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.ServiceApplication {
	public class ServiceApplication : CommandLineApplication.CommandLineApplication {
		private readonly Dictionary<Type, Type> _serviceInstallers;

		public ServiceApplication(Dictionary<Type, Type> serviceInstallers) {
			_serviceInstallers = serviceInstallers;
		}

		protected override int RunDefault() {
			ServiceBase.Run(_serviceInstallers.Keys.Select(type => (ServiceBase)Activator.CreateInstance(type)).ToArray());
			return 0;
		}

		protected override int RunCommand(string command, string[] args) {
			if (command != "install") {
				Console.Error.WriteLine($"Unknown command '{command}'; use /install.");
				return 1;
			}
			foreach (var type in _serviceInstallers.Values) {
				var installer = (Installer)Activator.CreateInstance(type);
				// These arguments already had their leading slashes and dashes stripped by Run.
				installer.Context = new InstallContext(null, args);
				installer.Context.Parameters["assemblypath"] = type.Assembly.Location;
				// The state saver is a fresh table that is not kept afterwards.
				installer.Install(new Hashtable());
			}
			return 0;
		}
	}
}
