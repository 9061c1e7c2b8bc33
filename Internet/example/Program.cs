using System;
using Internet;

namespace InternetExample
{
	/// <summary>
	/// Reads a URL's headers and downloads it to a file, refusing a file that exists.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("InternetExample <url> <file>");
				return 1;
			}
			webFile web = new webFile();
			Console.WriteLine("Connected: " + new Connection().State());
			Print("Length", web.contentLength(args[0]), web);
			Print("Type", web.contentType(args[0]), web);
			Print("Last modified", web.lastModified(args[0]), web);
			if (web.DownloadFile(args[0], args[1], FileExist.StopOnFile))
			{
				Console.WriteLine("Saved: " + args[1]);
				return 0;
			}
			Console.WriteLine("Not saved: " + web.Error);
			return 1;
		}

		static void Print(string what, string value, webFile web)
		{
			Console.WriteLine(what + ": " + (value ?? "failed: " + web.Error));
		}
	}
}
