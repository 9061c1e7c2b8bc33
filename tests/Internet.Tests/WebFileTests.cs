/*
 * Each test gets a fresh loopback HTTP server on a free port, a fresh webFile and a temporary
 * file, and Dispose closes the server and deletes the file. The server thread answers requests in
 * a loop until the listener is closed, and the exception that follows ends the thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Internet;
using Xunit;

namespace Internet.Tests
{
	/// <summary>
	/// webFile against an HttpListener on loopback: /file.txt is served, /chunked.txt the same
	/// without a length, anything else is 404.
	/// </summary>
	public class WebFileTests : IDisposable
	{
		private static readonly DateTime Modified = new DateTime(2024, 1, 5, 10, 30, 0, DateTimeKind.Utc);
		private static readonly byte[] Body = Encoding.ASCII.GetBytes(new string('x', 1000));
		private readonly HttpListener listener = new HttpListener();
		private readonly string url, chunked, missing, file = Path.GetTempFileName();
		private readonly webFile web = new webFile();

		public WebFileTests()
		{
			// Binding port 0 asks the system for a free port, which is read and released before
			// the HTTP listener registers it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			string root = "http://localhost:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
			l.Stop();
			url = root + "file.txt";
			chunked = root + "chunked.txt";
			missing = root + "missing.txt";
			listener.Prefixes.Add(root);
			listener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						HttpListenerContext c = listener.GetContext();
						if (c.Request.Url.AbsolutePath == "/file.txt")
						{
							c.Response.ContentType = "text/plain";
							c.Response.AddHeader("Content-Encoding", "identity");
							// The "R" format writes the RFC 1123 form that the Last-Modified
							// header uses.
							c.Response.AddHeader("Last-Modified", Modified.ToString("R"));
							c.Response.ContentLength64 = Body.Length;
							c.Response.OutputStream.Write(Body, 0, Body.Length);
						}
						else if (c.Request.Url.AbsolutePath == "/chunked.txt")
						{
							// Chunked sending leaves out Content-Length, so the client cannot know
							// the size before it reads the body.
							c.Response.SendChunked = true;
							c.Response.OutputStream.Write(Body, 0, Body.Length);
						}
						else c.Response.StatusCode = 404;
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			listener.Close();
			File.Delete(file);
		}

		[Fact]
		public void Header_reads_return_the_served_values()
		{
			// The header arrives in UTC, and lastModified is expected to render it in local time
			// as the long date, a spaced comma, then the long time.
			DateTime local = Modified.ToLocalTime();
			Assert.Equal(new[] { "1000", "text/plain", "identity", local.ToLongDateString() + " , " + local.ToLongTimeString() },
				new[] { web.contentLength(url), web.contentType(url), web.contentEncoding(url), web.lastModified(url) });
			Assert.Null(web.Error);
		}

		[Fact]
		public void Modified_since_is_true_only_for_an_earlier_time_and_false_on_failure()
		{
			// One second earlier counts as modified but the exact served time does not, so the
			// comparison is strict.
			Assert.True(web.ModifiedSinceCheckTime(url, Modified.AddSeconds(-1)));
			Assert.False(web.ModifiedSinceCheckTime(url, Modified));
			Assert.Null(web.Error);
			// A 404 gives false just as an unmodified file does; only Error tells the two apart.
			Assert.False(web.ModifiedSinceCheckTime(missing, Modified.AddYears(-1)));
			Assert.Contains("404", web.Error);
		}

		[Fact]
		public void A_failing_url_gives_null_and_sets_Error()
		{
			Assert.Null(web.contentLength(missing));
			Assert.Contains("404", web.Error);
		}

		[Fact]
		public void Download_overwrites_or_stops_on_an_existing_file()
		{
			File.WriteAllText(file, "old");
			Assert.False(web.DownloadFile(url, file, FileExist.StopOnFile));
			Assert.Equal("old", File.ReadAllText(file));
			Assert.Equal("The file allready exists, you selected StopOnFile.", web.Error);
			// OverWrite replaces the three old bytes with the whole 1000-byte body.
			Assert.True(web.DownloadFile(url, file, FileExist.OverWrite));
			Assert.Equal(Body, File.ReadAllBytes(file));
		}

		[Fact]
		public void Download_with_progress_writes_every_byte_and_fills_the_bar()
		{
			ProgressBar bar = new ProgressBar();
			Assert.True(web.DownloadFileWithProgress(url, file, bar));
			Assert.Equal(Body, File.ReadAllBytes(file));
			// With a known length of 1000, the bar's maximum and its final value both equal the
			// byte count.
			Assert.Equal(new[] { 1000, 1000 }, new[] { bar.Maximum, bar.Value });
		}

		[Fact]
		public void Download_with_progress_takes_a_response_without_length_and_frees_the_file_on_failure()
		{
			ProgressBar bar = new ProgressBar();
			Assert.True(web.DownloadFileWithProgress(chunked, file, bar));
			Assert.Equal(Body, File.ReadAllBytes(file));
			Assert.False(web.DownloadFileWithProgress(missing, file, bar));
			Assert.Contains("404", web.Error);
			// Opening with FileShare.None throws if the failed download still holds the file open.
			new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
		}
	}
}
