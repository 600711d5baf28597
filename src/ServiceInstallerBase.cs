/*
 * Registers one service running as LocalSystem, with a name built from the version number. After
 * the normal install, it writes a port parameter into the appSettings of the executable
 * configuration at assemblypath, if that parameter was given.
 */
using System.Collections;
using System.Configuration;
using System.Configuration.Install;
using System.ServiceProcess;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.ServiceApplication {
	public abstract class ServiceInstallerBase : Installer {
		private readonly string _portSettingName;

		protected ServiceInstallerBase(string portSettingName, string versionNo) {
			_portSettingName = portSettingName;
			Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
			Installers.Add(new ServiceInstaller { ServiceName = $"VALNEVIK AccountRight Server {versionNo}" });
		}

		public override void Install(IDictionary stateSaver) {
			base.Install(stateSaver);
			// Without the parameter, the configuration file is left as it was. The lookup depends
			// on assemblypath having been set before Install, as ServiceApplication does.
			if (Context.Parameters.ContainsKey(_portSettingName)) {
				var config = ConfigurationManager.OpenExeConfiguration(Context.Parameters["assemblypath"]);
				config.AppSettings.Settings[_portSettingName].Value = Context.Parameters[_portSettingName];
				config.Save();
			}
		}
	}
}
