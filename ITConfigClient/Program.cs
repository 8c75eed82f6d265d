using System;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library;
using BRATALIA.Itconfig.Library.Utilities;

namespace BRATALIA.Itconfig.Client
{
	/// <summary>
	/// The start of the configuration and diagnostics wizard. With no argument it opens the full
	/// wizard; with the one argument "logging" (also "-logging" or "/logging") it opens the
	/// logging-only wizard.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The pages read and write their files in these folders and expect them to exist.
			StaticMethods.CreateDefaultFolders();

			if (args.Length == 0)
			{
				Launcher.LaunchITConfig();
				return 0;
			}

			if (args.Length == 1 && args[0].TrimStart('-', '/').Equals("logging", StringComparison.OrdinalIgnoreCase))
			{
				Launcher.LaunchLoggingConfig();
				return 0;
			}

			Console.Error.WriteLine("Usage: ITConfigClient.exe [logging]");
			return 1;
		}
	}
}
