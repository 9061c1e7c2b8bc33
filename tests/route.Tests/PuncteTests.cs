/*
 * Tests deleting and viewing points from the puncte and puncte_speciale lists while a GpsServer on
 * a free local port holds the two point files. Each test opens Form1, clicks a menu entry for the
 * list, and answers the delpuncte or viewpuncte dialog through Dialogs.Run: a step picks the mode
 * (the selected row, all, by type or by zone) and presses the dialog's button. Later steps, or the
 * default OK, close the Yes/No question and the result message. Results are checked in the list,
 * in the server's files and in the temp/viewp.html page the view writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SELNODEX;
using Xunit;

namespace route.Tests
{
	/// <summary>
	/// Viewing and deleting points from the point lists, against the GPS server stand-in.
	/// </summary>
	public class PuncteTests : WorkFolder
	{
		private readonly GpsServer.GpsServer server;
		private readonly string fisier, speciale;

		public PuncteTests()
		{
			// Binding to port 0 lets the system choose a free port, which is read and released for
			// the server and the settings.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			Write("config/setari_curente.txt", "Server: localhost:" + port, "Id_firma: 7", "Id_user: 9");
			// A b+c and X4 are Depozit at 5,5, X4 under firm 8; D2 is lowercase depozit at 20,20
			// and M3 is Magazin at 5,6. The Centru zone below is the square from 0,0 to 10,10.
			fisier = Write("temp/puncte.txt", Punct("A b+c", "Depozit", 5, 5), Punct("D2", "depozit", 20, 20), Punct("M3", "Magazin", 5, 6), Punct("X4", "Depozit", 5, 5, "8"));
			speciale = Write("temp/puncte_speciale.txt", Punct("S1", "Depozit", 1, 1), Punct("S2", "Depozit", 2, 2));
			Write("goog/geof/Centru.txt", "0~0#0~10#10~10#10~0#0~0");
			server = new GpsServer.GpsServer("http://localhost:" + port + "/", fisier, speciale);
			server.Start();
		}

		private static string Punct(string nume, string tip, double lat, double lng, string idf = "7")
		{
			// Eleven tab-separated fields: name, code, four empty fields, type, latitude,
			// longitude, firm and user. Whole coordinates leave no decimal separator in the text,
			// whatever the culture.
			return string.Join("\t", nume, "c" + nume, "", "", "", "", tip, lat.ToString(), lng.ToString(), idf, "9");
		}

		private puncte Lista(bool speciale = false)
		{
			Form1 form = new Form1();
			form.Show();
			(speciale ? form.puncteSpecialeToolStripMenuItem : form.puncteToolStripMenuItem).PerformClick();
			// puncte_speciale is returned as a puncte, so the same helpers read both lists.
			return speciale ? Open<puncte_speciale>() : Open<puncte>();
		}

		private static string[] Nume(puncte p)
		{
			return p.lstPuncte.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		private static string[] Nume(string fisier)
		{
			// Reads the names back from the file the server holds, to see what it removed.
			return File.ReadAllLines(fisier).Select(l => l.Split('\t')[0]).ToArray();
		}

		/// <summary>A step for the delete dialog: picks an option and presses Delete.</summary>
		private static Action<Form> Sterge(Action<delpuncte> alege)
		{
			// Delete is pressed inside the step, so a question or message it opens becomes the
			// next dialog in order.
			return f => { alege((delpuncte)f); ((delpuncte)f).xpButton1.PerformClick(); };
		}

		[Fact]
		public void Delete_selected_point_leaves_the_list_and_the_server_with_its_name_intact()
		{
			// Replaces the list with a first point whose name holds +, & and =; that point is
			// selected and deleted.
			Write("temp/puncte.txt", Punct("A b+c&d=e", "Depozit", 5, 5), Punct("D2", "depozit", 20, 20));
			puncte p = Lista();
			p.lstPuncte.Items[0].Selected = true;
			var seen = Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => { }));
			// A single selected point is deleted with no Yes/No question: the only dialogs are
			// delpuncte and the result message.
			Assert.Equal(new[] { "delpuncte", "The point was deleted" }, seen);
			Assert.Equal(new[] { "D2" }, Nume(p));
			Assert.Equal(new[] { "D2" }, Nume(fisier));
		}

		[Fact]
		public void Delete_with_the_server_unreachable_says_so_and_keeps_the_rows()
		{
			puncte p = Lista();
			server.Stop();
			p.lstPuncte.Items[0].Selected = true;
			// First the selected row (dialog, then its message closed by the null step), then all
			// points (dialog, Yes, message); both messages must read the same.
			var seen = Dialogs.Run(() => { p.btnDelete.PerformClick(); p.btnDelete.PerformClick(); },
				Sterge(d => { }), null, Sterge(d => d.all.Checked = true), Dialogs.Yes);
			Assert.Equal("Eroare de transmisie: the server did not delete the point(s)", seen[1]);
			Assert.Equal(seen[1], seen[4]);
			Assert.Equal(4, p.lstPuncte.Items.Count);
		}

		[Fact]
		public void Delete_all_after_yes_removes_the_firms_points()
		{
			puncte p = Lista();
			Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => d.all.Checked = true), Dialogs.Yes);
			// The list empties, but the file keeps X4 of firm 8, so the server removes only firm
			// 7's points.
			Assert.Empty(Nume(p));
			Assert.Equal(new[] { "X4" }, Nume(fisier));
		}

		[Fact]
		public void Delete_type_removes_that_type_in_any_case()
		{
			puncte p = Lista();
			Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => { d.type.Checked = true; d.tipuri.SelectedItem = "Depozit"; }), Dialogs.Yes);
			// Depozit also takes the lowercase depozit of D2; M3 stays, and in the file X4 of firm
			// 8 stays too.
			Assert.Equal(new[] { "M3" }, Nume(p));
			Assert.Equal(new[] { "M3", "X4" }, Nume(fisier));
		}

		[Fact]
		public void Delete_zona_removes_only_the_points_inside_the_zone()
		{
			puncte p = Lista();
			Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => { d.cbx_zona.Checked = true; d.zone.SelectedItem = "Centru"; }), Dialogs.Yes);
			// Only D2 at 20,20 lies outside the square; unlike delete all and by type, X4 at 5,5
			// leaves the file as well.
			Assert.Equal(new[] { "D2" }, Nume(p));
			Assert.Equal(new[] { "D2" }, Nume(fisier));
		}

		[Fact]
		public void Delete_from_the_special_points_reaches_their_page()
		{
			puncte p = Lista(true);
			// Row 1 is S2; only the special points file changes, and puncte.txt keeps its four
			// lines.
			p.lstPuncte.Items[1].Selected = true;
			Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => { }));
			Assert.Equal(new[] { "S1" }, Nume(p));
			Assert.Equal(new[] { "S1" }, Nume(speciale));
			Assert.Equal(4, Nume(fisier).Length);
		}

		[Fact]
		public void Delete_or_view_with_nothing_selected_says_so_and_posts_nothing()
		{
			puncte p = Lista();
			DateTime scris = File.GetLastWriteTimeUtc(fisier);
			var seen = Dialogs.Run(() => { p.btnDelete.PerformClick(); p.btnView.PerformClick(); },
				Sterge(d => { }), null, f => ((viewpuncte)f).xpButton1.PerformClick());
			Assert.Equal(new[] { "delpuncte", "You have no item selected", "viewpuncte", "You have no item selected" }, seen);
			Assert.Equal(4, p.lstPuncte.Items.Count);
			// An unchanged write time on puncte.txt shows that no deletion reached the server.
			Assert.Equal(scris, File.GetLastWriteTimeUtc(fisier));
		}

		[Fact]
		public void View_writes_a_page_with_the_chosen_points_and_the_zone_outline()
		{
			puncte p = Lista();
			Func<Action<viewpuncte>, string> vezi = alege =>
			{
				var seen = Dialogs.Run(() => p.btnView.PerformClick(), f => { alege((viewpuncte)f); ((viewpuncte)f).xpButton1.PerformClick(); });
				// Each view ends in a message reading coordonate after its dialog.
				Assert.Equal(new[] { "viewpuncte", "coordonate" }, seen);
				return File.ReadAllText(Path.Combine(dir, "temp", "viewp.html"));
			};
			// Takes the text between title: ' and the first semicolon, the name of each point on
			// the page.
			Func<string, string[]> markere = html => Regex.Matches(html, "title: '([^;]*);").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

			// All includes X4 of firm 8.
			Assert.Equal(new[] { "A b+c", "D2", "M3", "X4" }, markere(vezi(v => v.all.Checked = true)));
			Assert.Equal(new[] { "M3" }, markere(vezi(v => { v.type.Checked = true; v.tipuri.SelectedItem = "Magazin"; })));
			string zona = vezi(v => { v.cbx_zona.Checked = true; v.zone.SelectedItem = "Centru"; });
			// The zone keeps the points at 5,5 and 5,6 and leaves out D2; the page also draws the
			// zone, corner 10,10 included.
			Assert.Equal(new[] { "A b+c", "M3", "X4" }, markere(zona));
			Assert.Contains("allpoints.push(new google.maps.LatLng(10,10))", zona);
			Assert.Contains("polygon.setMap(map)", zona);
		}

		[Fact]
		public void View_and_delete_by_zone_read_dot_decimals_under_a_comma_culture()
		{
			Write("goog/geof/Centru.txt", "0~0#0~10.5#10.5~10.5#10.5~0#0~0");
			puncte p = Lista();
			System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
			// ro-RO writes decimals with a comma; the list is loaded before the switch, and the
			// finally restores the culture for the next test.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ro-RO");
			try
			{
				Dialogs.Run(() => p.btnView.PerformClick(), f => { viewpuncte v = (viewpuncte)f; v.cbx_zona.Checked = true; v.zone.SelectedItem = "Centru"; v.xpButton1.PerformClick(); });
				string html = File.ReadAllText(Path.Combine(dir, "temp", "viewp.html"));
				// The zone's 10.5 is read with a dot and written with a dot, not as 10,5.
				Assert.Contains("allpoints.push(new google.maps.LatLng(10.5,10.5))", html);
				Assert.DoesNotContain("title: 'D2;", html);
				Dialogs.Run(() => p.btnDelete.PerformClick(), Sterge(d => { d.cbx_zona.Checked = true; d.zone.SelectedItem = "Centru"; }), Dialogs.Yes);
				Assert.Equal(new[] { "D2" }, Nume(p));
			}
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
		}

		[Fact]
		public void Pvsp_tells_inside_outside_and_a_missing_polygon()
		{
			double[] x = { 0, 0, 10, 10, 0 }, y = { 0, 10, 10, 0, 0 };
			delpuncte d = new delpuncte(null, null);
			viewpuncte v = new viewpuncte(null);
			// Each dialog has its own pvsp, checked on a square closed by repeating its first
			// corner.
			foreach (Func<double[], double[], double[], int> pvsp in new Func<double[], double[], double[], int>[] { d.pvsp, v.pvsp })
			{
				Assert.Equal(1, pvsp(new double[] { 5, 5 }, x, y));
				Assert.Equal(2, pvsp(new double[] { 15, 5 }, x, y));
				// 1 means inside, 2 outside, and -1 when no polygon is given.
				Assert.Equal(-1, pvsp(new double[] { 5, 5 }, null, null));
			}
		}
	}
}
