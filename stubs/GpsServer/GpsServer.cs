// Stand-in for the route program's GPS back end (the server named by the "Server:" setting),
// which can't be had. It answers the two deletion pages that SELNODEX.delpuncte posts to,
// /gps/delpuncte.php and /gps/delpuncte_speciale.php, over the same tab-separated point files
// that the point lists read: it deletes the rows a request names, rewrites the file and answers
// with the count it removed.
//   mono GpsServer.exe http://localhost:8088/ <puncte.txt> <puncte_speciale.txt>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace GpsServer
{
	public class GpsServer
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, string> fisiere = new Dictionary<string, string>();

		public GpsServer(string prefix, string puncte, string puncte_speciale)
		{
			listener.Prefixes.Add(prefix);
			fisiere["/gps/delpuncte.php"] = puncte;
			fisiere["/gps/delpuncte_speciale.php"] = puncte_speciale;
		}

		public void Start()
		{
			listener.Start();
			new Thread(Asculta) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Asculta()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				string raspuns;
				string fisier;
				if (fisiere.TryGetValue(context.Request.Url.AbsolutePath, out fisier))
				{
					string corp = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					lock (fisiere) raspuns = Sterge(fisier, HttpUtility.ParseQueryString(corp)).ToString();
				}
				else
				{
					context.Response.StatusCode = 404;
					raspuns = "not found";
				}
				byte[] date = Encoding.ASCII.GetBytes(raspuns);
				context.Response.ContentLength64 = date.Length;
				context.Response.OutputStream.Write(date, 0, date.Length);
				context.Response.Close();
			}
		}

		/// <summary>
		/// Removes the rows of the firm idf and user idu (columns 9 and 10) that the form names:
		/// all of them (toate=1), those of a type (tip, column 6, case-insensitive), or one point
		/// (nume and cod, columns 0 and 1). Returns how many rows it removed.
		/// </summary>
		private static int Sterge(string fisier, NameValueCollection cerere)
		{
			if (!File.Exists(fisier)) return 0;
			List<string> ramase = new List<string>();
			int sterse = 0;
			foreach (string linie in File.ReadAllLines(fisier))
			{
				string[] s = linie.Split('\t');
				bool aleasa = s.Length > 10 && s[9] == cerere["idf"] && s[10] == cerere["idu"];
				if (cerere["toate"] != "1")
				{
					if (cerere["tip"] != null) aleasa = aleasa && s[6].ToLower() == cerere["tip"].ToLower();
					else aleasa = aleasa && s[0] == cerere["nume"] && s[1] == cerere["cod"];
				}
				if (aleasa) sterse++;
				else ramase.Add(linie);
			}
			File.WriteAllLines(fisier, ramase.ToArray());
			return sterse;
		}

		public static void Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.WriteLine("GpsServer <prefix, e.g. http://localhost:8088/> <puncte.txt> <puncte_speciale.txt>");
				return;
			}
			GpsServer server = new GpsServer(args[0], Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
			server.Start();
			Console.WriteLine("Listening on " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
