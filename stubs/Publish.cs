// Stand-in for System.EnterpriseServices.Internal.Publish, whose Mono version throws
// NotImplementedException: it hands the GAC work on to Mono's gacutil.
using System;
using System.Diagnostics;
using System.IO;
namespace System.EnterpriseServices.Internal
{
	public class Publish
	{
		public void GacInstall(string assemblyPath)
		{
			Gacutil("-i", assemblyPath);
		}

		// A file removes the assembly it holds; anything else is taken as an assembly name.
		public void GacRemove(string assemblyPath)
		{
			Gacutil(File.Exists(assemblyPath) ? "-us" : "-u", assemblyPath);
		}

		static void Gacutil(string option, string argument)
		{
			ProcessStartInfo info = new ProcessStartInfo("gacutil", option + " \"" + argument + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using(Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				if(process.ExitCode != 0)
					throw new Exception(output.Trim());
			}
		}
	}
}
