/*
 * Lazily computes and caches the executing assembly's major.minor version string on first read.
 */
namespace VALNEVIK.Huxley.Server.WindowsService {
	public static class AssemblyVersionInfo {
		private static string _versInfo;
		public static string VersionNo {
			get {
				if (string.IsNullOrEmpty(_versInfo)) {
					var ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					_versInfo = $"{ver.Major}.{ver.Minor}";
				}
				return _versInfo;
			}
		}
	}
}
