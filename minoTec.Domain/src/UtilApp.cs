/*
 * Reports the executing assembly's version in several forms, relaunches the executable with
 * arguments, and detects other running instances of the app by process name.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using minoTec.Utility;

namespace minoTec.Domain
{
	class UtilApp
	{
		public static string GetCurrentVersionString()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			return string.Format("V{0}.{1}", version.Major, version.Minor);
		}
		
		public static string GetCurrentVersion()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			return string.Format("{0}.{1}", version.Major, version.Minor);
		}

		public static Version GetCurentVersionObject()
		{
			return Assembly.GetExecutingAssembly().GetName().Version;
		}

		/// <summary>
		/// Example: 0.1.2.3 -> Version.Revision/3.Build/2.Minor/1.Major/0
		/// </summary>
		/// <returns></returns>
		public static int GetCurrentBuildVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.Build;
		}
		/// <summary>
		/// start another instance with parameters
		/// </summary>
		/// <param name="arguments"></param>
		public static void RunAppWithParams(string arguments)
		{
			// Starts a separate process and returns without waiting for it.
			Process.Start(Application.ExecutablePath, arguments);
		}

		/// <summary>
		/// check if another instance of this app is running
		/// </summary>
		/// <returns></returns>
		public static bool AnotherInstanceRunning()
		{
			Process[] procs = Process.GetProcessesByName(SystemEnv.GetInstance().ApplicationName);
			if(procs != null)
			{
				// The list includes the current process, so a count above one means another
				// instance exists.
				return (procs.Length > 1);
			}
			return (false);
		}
	}
}
