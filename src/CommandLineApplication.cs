/*
 * Strips leading slashes and dashes from every argument, then runs the default action when there
 * are none, or else passes the lowercased first argument as the command and the rest as its
 * arguments.
 */
using System.Linq;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.CommandLineApplication {
	public abstract class CommandLineApplication {
		public int Run(string[] args) {
			var arguments = args.Select(arg => arg.TrimStart('/', '-')).ToArray();
			if (arguments.Length == 0) {
				return RunDefault();
			}
			return RunCommand(arguments[0].ToLowerInvariant(), arguments.Skip(1).ToArray());
		}

		protected abstract int RunDefault();

		protected abstract int RunCommand(string command, string[] args);
	}
}
