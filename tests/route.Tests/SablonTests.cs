/*
 * Tests the pickup template form that incarcare's btnSablon opens on a semicolon-separated loading
 * file. The constructor writes today's loading file and templates numbered 3 and 1, opens Form1,
 * the point list and incarcare in turn, and points incarcare at the file. In the template dialog,
 * Trage plays a drag of a vehicle row onto a point row through the private mouse handlers, and
 * xpButton1_Click saves. The tests check the rows, the messages, the template and import files
 * saved with number 4, and incarcare afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace route.Tests
{
	/// <summary>
	/// The pickup template, opened from incarcare on today's loading file.
	/// </summary>
	public class SablonTests : WorkFolder
	{
		private readonly string sd = DateTime.Now.ToString("yyyyMMdd");
		private readonly string fisier;
		private readonly incarcare inc;

		public SablonTests()
		{
			Write("temp/puncte.txt", "P1\tc1", "P2\tc2");
			fisier = Write("incarcare_" + sd + ".txt", "1;Ion;a;b;c;T1;d;e;f;B-01", "2;Ion;a;b;c;T1;d;e;f;B-01", "3;Ion;a;b;c;T2;d;e;f;B-01", "4;Ana;a;b;c;T1;d;e;f;B-02", "scurta;linie");
			// Template 3 already gives B-02/Ana/T1 to P9; 3 is the highest number, so the next
			// save is numbered 4.
			Write("template/pickup/sablon_rensanor_" + sd + "_3.txt", "P9\t1\tAna\tB-02\tT1");
			Write("template/pickup/sablon_rensanor_" + sd + "_1.txt");
			Form1 form = new Form1();
			form.Show();
			form.puncteToolStripMenuItem.PerformClick();
			Open<puncte>().btnIncarcare.PerformClick();
			inc = Open<incarcare>();
			inc.fisier.Text = fisier;
		}

		private static ListView Lista(Form s, string nume)
		{
			return (ListView)s.GetType().GetField(nume, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s);
		}

		/// <summary>
		/// Drags vehicle row m onto point row p as Mono delivers it: the press and the release on
		/// masini, which holds the mouse, the release over point row p (or over masini itself when
		/// peste is false), then a move with no button over row p.
		/// </summary>
		private static void Trage(Form s, int m, int p, bool peste = true)
		{
			ListView masini = Lista(s, "masini"), puncte = Lista(s, "puncte");
			System.Drawing.Rectangle rm = masini.GetItemRect(m), rp = puncte.GetItemRect(p);
			// The release spot over point row p is turned into coordinates of masini, which still
			// holds the mouse.
			System.Drawing.Point sus = peste ? masini.PointToClient(puncte.PointToScreen(new System.Drawing.Point(rp.X + 5, rp.Y + 5))) : new System.Drawing.Point(rm.X + 5, rm.Y + 5);
			Dialogs.Raise(s, "masini_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, rm.X + 5, rm.Y + 5, 0));
			// Control.OnMouseUp is protected, so it is invoked by reflection on masini itself.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(masini, new object[] { new MouseEventArgs(MouseButtons.Left, 1, sus.X, sus.Y, 0) });
			Dialogs.Raise(s, "puncte_MouseMove", new MouseEventArgs(MouseButtons.None, 0, rp.X + 5, rp.Y + 5, 0));
		}

		private static string[] Randuri(ListView l)
		{
			return l.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
		}

		[Fact]
		public void Saved_template_holds_the_dragged_assignments_and_the_import_file_their_lines()
		{
			string[] masini = null, puncte = null;
			var seen = Dialogs.Run(() => inc.btnSablon.PerformClick(), s =>
			{
				masini = Randuri(Lista(s, "masini")).Concat(Lista(s, "masini").Items.Cast<ListViewItem>().Select(i => i.ForeColor.Name)).ToArray();
				Trage(s, 0, 0);
				Trage(s, 1, 0);
				Trage(s, 0, 1);
				Trage(s, 2, 1);
				puncte = Randuri(Lista(s, "puncte"));
				Dialogs.Raise(s, "xpButton1_Click", EventArgs.Empty);
			});
			// The repeated lines merge into one row per vehicle, driver and trip, the short line
			// is left out, and the trip already in template 3 is red.
			Assert.Equal(new[] { "B-01|Ion|T1", "B-01|Ion|T2", "B-02|Ana|T1", "WindowText", "WindowText", "Red" }, masini);
			// T2 onto P1 is appended as T1,T2; B-01/Ion onto P2 is refused with the message below,
			// and the red row onto P2 changes nothing and shows no message.
			Assert.Equal(new[] { "P1|Ion|B-01|T1,T2", "P2|||" }, puncte);
			Assert.Equal(new[] { "sablon_rensanor", "Perechea (masina,sofer)=(B-01,Ion) e deja asociata punctului P1" }, seen.Take(2));
			Assert.StartsWith("Punctele de incarcare au fost definite.", seen[2]);

			string sablon = Path.Combine(dir, "template", "pickup", "sablon_rensanor_" + sd + "_4.txt");
			Assert.Equal(new[] { "P1\t1\tIon\tB-01\tT1,T2" }, File.ReadAllLines(sablon));
			string import = Path.Combine(dir, "incarcare_" + sd + "_4.txt");
			// The import file copies the loading lines of the saved assignment: the first three,
			// those of B-01 and Ion.
			Assert.Equal(File.ReadAllLines(fisier).Take(3), File.ReadAllLines(import));
			Assert.Equal(new[] { "P1|1|Ion|B-01|" }, Randuri(inc.rute_active));
			// After the save, incarcare selects the new template and disables that box, sets sel
			// to ALT and points fisier at the import file.
			Assert.Equal(new object[] { "sablon_rensanor_" + sd + "_4", false, "ALT", import },
				new object[] { inc.temp_cbx_asoc.Text, inc.temp_cbx_asoc.Enabled, inc.sel.Text, inc.fisier.Text });
		}

		[Fact]
		public void Another_days_loading_file_is_kept_and_a_trip_named_inside_another_is_appended()
		{
			string vechi = Write("incarcare_20240105.txt", "1;Ion;a;b;c;T12;d;e;f;B-01", "2;Ion;a;b;c;T1;d;e;f;B-01");
			inc.fisier.Text = vechi;
			string[] puncte = null;
			Dialogs.Run(() => inc.btnSablon.PerformClick(), s =>
			{
				Trage(s, 0, 0);
				Trage(s, 1, 0);
				puncte = Randuri(Lista(s, "puncte"));
				Dialogs.Raise(s, "xpButton1_Click", EventArgs.Empty);
			});
			// T1 is appended even though T12 already contains it as text.
			Assert.Equal(new[] { "P1|Ion|B-01|T12,T1", "P2|||" }, puncte);
			Assert.Equal(2, File.ReadAllLines(vechi).Length);
			// The loading file stays as it was, and its copy keeps that file's own date with the
			// template number 4.
			Assert.Equal(File.ReadAllLines(vechi), File.ReadAllLines(Path.Combine(dir, "incarcare_20240105_4.txt")));
		}

		[Fact]
		public void Save_with_nothing_assigned_says_so_and_writes_nothing()
		{
			string[] dupaDel = null;
			var seen = Dialogs.Run(() => inc.btnSablon.PerformClick(), s =>
			{
				Trage(s, 0, 0);
				// Released over masini itself, the second drag assigns nothing.
				Trage(s, 1, 1, false);
				Lista(s, "puncte").Items[0].Selected = true;
				// xpButton2_Click clears the selected point's assignment.
				Dialogs.Raise(s, "xpButton2_Click", EventArgs.Empty);
				dupaDel = Randuri(Lista(s, "puncte"));
				Dialogs.Raise(s, "xpButton1_Click", EventArgs.Empty);
			});
			Assert.Equal(new[] { "P1|||", "P2|||" }, dupaDel);
			Assert.Equal(new[] { "sablon_rensanor", "Nu ati definit nici o incarcare in plus fata de cele deja existente!" }, seen);
			// Only the two templates written at start remain, and incarcare keeps its file.
			Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "template", "pickup")).Length);
			Assert.Equal(fisier, inc.fisier.Text);
		}
	}
}
