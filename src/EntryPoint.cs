/*
 * Process entry point that passes the command-line arguments to a ServiceApplication built with
 * the service type mapped to its installer type, and returns that application's result as the exit
 * code.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.VersionIndependent.Utilities.CommandLineApplication;
using VALNEVIK.Huxley.VersionIndependent.Utilities.ServiceApplication;

namespace VALNEVIK.Huxley.Server.WindowsService {
	static class EntryPoint {
		static int Main(string[] args) {
			//Create a ServiceApplication that maps HuxleyWindowsService to the ProjectInstaller.
			var application = new ServiceApplication(new Dictionary<Type, Type> {
				{typeof(HuxleyWindowsService), typeof(ProjectInstaller)}
			});
			return application.Run(args);
		}
	}
}
