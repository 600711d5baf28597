/*
 * Installer class marked with RunInstaller(true) that passes "ServicePortNo" and the major.minor
 * version to its base installer.
 */
using System.ComponentModel;
using VALNEVIK.Huxley.VersionIndependent.Utilities.ServiceApplication;

namespace VALNEVIK.Huxley.Server.WindowsService {
	[RunInstaller(true)]
	public class ProjectInstaller : ServiceInstallerBase {
		public ProjectInstaller() : base("ServicePortNo", AssemblyVersionInfo.VersionNo) {
		}
	}
}
