using System;
using System.EnterpriseServices.Internal;
using System.IO;
namespace Install2Gac
{
	class MainClass
	{

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		/// <param name="args"></param>
		[STAThread]
		static void Main(string[] args)
		{
			//read params
			if(args.Length != 2)
			{
				Console.WriteLine();
				Console.WriteLine("two arguments expected!\n\r\n\rinstall2gac /key library\n\r/i - install to GAC\n\r/u - uninstall from GAC\n\rinstall2gac /i library.dll\n\rinstall2gac /u library.dll");
				Console.WriteLine();
				return;
			}

			string key = args[0];
			string library = args[1];

			// The Publish class encapsulates the Global Assembly Cache.
			//The GacInstall method installs a shared assembly into the global assembly cache, 
			//while the GacRemove method removes a shared assembly from the global assembly cache. 
			Publish gac = new Publish();
			try
			{

				// Matching is exact, so only the listed lower and upper case switches are accepted
				// and anything else prints usage.
				switch(key)
				{
					case "/i":
					case "/I":
						Console.WriteLine("installing " + library + " to GAC....");
						// A rooted library path makes Path.Combine return it unchanged, while a
						// relative one is resolved against the current directory, not the
						// executable's folder.
						gac.GacInstall(Path.Combine(Directory.GetCurrentDirectory(), library));
						break;
					case "/u":
					case "/U":
						Console.WriteLine("uninstalling " + library + " from GAC....");
						gac.GacRemove(Path.Combine(Directory.GetCurrentDirectory(), library));
						break;
					case "/n":
					case "/N":
						// The argument goes to GacRemove exactly as given, without joining the
						// current directory, so it can name an assembly rather than a file.
						gac.GacRemove(library);
						break;
					default:
						Console.WriteLine();
						Console.WriteLine("two arguments expected!\n\r\n\rinstall2gac /key library\n\r/i - install to GAC\n\r/u - uninstall from GAC\n\rinstall2gac /i library.dll\n\rinstall2gac /u library.dll");
						Console.WriteLine();
						break;
				}
			}
			catch(Exception ex)
			{
				// Only the message is printed, and Main returns normally afterwards.
				Console.WriteLine(ex.Message);
			}
		}
	}
}
