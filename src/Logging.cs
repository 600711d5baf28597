/*
 * Hands out loggers that write through System.Diagnostics.Trace. Each logger prefixes every
 * message with the simple name of the type whose method called GetCurrentClassLogger.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging {
	public interface ILogger {
		void Information(string message);
		void ErrorException(string message, Exception exception);
	}

	public static class LogManager {
		// Not inlined, so that frame 1 is the caller's.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILogger GetCurrentClassLogger() {
			// Name drops the namespace. When the call comes from a static field initializer, frame
			// 1 is that type's static constructor, so the name is still that type's.
			return new TraceLogger(new StackFrame(1).GetMethod().DeclaringType.Name);
		}

		private class TraceLogger : ILogger {
			private readonly string _name;

			public TraceLogger(string name) {
				_name = name;
			}

			public void Information(string message) {
				Trace.TraceInformation($"{_name}: {message}");
			}

			public void ErrorException(string message, Exception exception) {
				// The exception's ToString text follows the message on the same line.
				Trace.TraceError($"{_name}: {message} {exception}");
			}
		}
	}
}
