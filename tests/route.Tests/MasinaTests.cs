/*
 * Drives the vehicle list, its details dialog and the caption language through Form1's menu, each
 * test first writing the text files the program reads. Start must run after the settings are
 * written, because the new Form1 takes server, firm and user from them. Modal dialogs are answered
 * by Dialogs.Run, whose steps go to the dialogs in the order they open; any dialog left without a
 * result is closed with OK.
 */
using System.Windows.Forms;
using SELNODEX;
using Xunit;

namespace route.Tests
{
	/// <summary>
	/// The vehicle list, its details dialog and the caption language of the forms.
	/// </summary>
	public class MasinaTests : WorkFolder
	{
		private Form1 Start(params string[] setari)
		{
			// Written before the Form1 is constructed, so the form starts with these settings;
			// with no arguments the file is empty.
			Write("config/setari_curente.txt", setari);
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		[Fact]
		public void Vehicle_list_merges_both_files_and_masini_wins_on_a_duplicate()
		{
			// Eighteen tab-separated fields per vehicle; masini2.txt below repeats M1 with other
			// values and adds M2.
			Write("temp/masini.txt", "M1\t12.5\t30.25\t20\tIon\tC1\ts\t1\t2\t1.5\t2.75\t3.125\t1.20~15.5\t4\t8.1~9.2\t6.5\t7.5\t5");
			Write("temp/masini2.txt", "M1\t99\t9\t9\tX\tX\ts\t1\t2\t9\t9\t9\t9\t9\t9\t9\t9\t9", "M2\t1\t2\t3\tAna\tC2\tsrv\tf\tu\t1\t1\t1\t1\t1\t1\t1\t1\t1");
			Start("Server: gps.local", "Id_firma: 7", "Id_user: 9").masiniToolStripMenuItem.PerformClick();
			ListView lista = Open<masina>().lst_masini;
			Assert.Equal(2, lista.Items.Count);
			// 12.5 comes from masini.txt, not 99 from masini2.txt, so a vehicle in both files
			// shows once, with the masini.txt values.
			Assert.Equal("12.5", lista.Items[0].SubItems[1].Text);
			// M2 is only in masini2.txt, and its columns 6 to 8 show gps.local, 7 and 9 from the
			// settings rather than srv, f and u from its line.
			Assert.Equal(new[] { "M2", "gps.local", "7", "9" }, new[] { lista.Items[1].Text, lista.Items[1].SubItems[6].Text, lista.Items[1].SubItems[7].Text, lista.Items[1].SubItems[8].Text });
		}

		[Fact]
		public void Missing_masini_file_is_reported_and_the_list_does_not_open()
		{
			Form1 form = Start();
			var seen = Dialogs.Run(() => form.masiniToolStripMenuItem.PerformClick());
			// No files are written, so the click shows exactly this one message and no masina form
			// stays open.
			Assert.Equal(new[] { "The masini.txt file was moved, removed or renamed unauthorised!" }, seen);
			Assert.Null(Open<masina>());
		}

		[Fact]
		public void Details_split_the_values_into_whole_and_fractional_parts()
		{
			Write("temp/masini.txt", "M1\t12.5\t30\t20\tIon\tC1\ts\t1\t2\t1.5\t2.75\t3.125\t1.20~15.5\t4\t8.1~9\t6.5\t7.5\t5");
			Write("temp/masini2.txt");
			Start().masiniToolStripMenuItem.PerformClick();
			masina m = Open<masina>();
			m.lst_masini.Items[0].Selected = true;
			string[] valori = null;
			// The handler is called directly with the first row selected; the step reads the
			// detcar fields before the helper closes it with OK.
			Dialogs.Run(() => Dialogs.Raise(m, "listView1_DoubleClick", System.EventArgs.Empty), f =>
			{
				detcar d = (detcar)f;
				valori = new[] { d.car.Text, d.intton.Text, d.decton.Text, d.intvol.Text, d.decvol.Text, d.intpkm.Text, d.decpkm.Text, d.intpora.Text, d.decpora.Text,
					d.int_cd.Text, d.dec_cd.Text, d.int_ct.Text, d.dec_ct.Text, d.inttmin.Text, d.dectmin.Text, d.intploc.Text, d.decploc.Text, d.gradinc.Text, d.sofer.Text, d.locuri.Value + "/" + d.locmin.Value };
			});
			// Each value splits at its dot: 12.5 gives 12 and 5, 30 gives 30 and an empty part,
			// 3.125 keeps 125 as text. Fields joined by ~ split twice, so 1.20~15.5 gives 1, 20,
			// 15, 5 and 8.1~9 gives 8, 1, 9 and an empty part; the seats read 20/5 from the fourth
			// and the last field.
			Assert.Equal(new[] { "M1", "12", "5", "30", "", "1", "20", "15", "5", "8", "1", "9", "", "6", "5", "3", "125", "4", "Ion", "20/5" }, valori);
		}

		[Fact]
		public void Captions_are_translated_at_open_and_switched_back()
		{
			// The menu file pairs each id with a Romanian and an English text and ends in an empty
			// line.
			Write("config/limbaje.txt", "0\tromana", "1\tengleza");
			Write("config/meniu.txt", "1\tm\tc\tMasina\tVehicle", "2\td\tb\tDelete\tErase", "3\tv\tb\tView\tShow", "");
			Write("temp/masini.txt");
			Write("temp/masini2.txt");
			Form1 form = Start("Limbaj: engleza");
			form.masiniToolStripMenuItem.PerformClick();
			form.puncteToolStripMenuItem.PerformClick();
			masina m = Open<masina>();
			Assert.Equal("Vehicle", m.lst_masini.Columns[0].Text);
			// Switching from engleza to romana puts the Romanian text back on the column header.
			m.setlanguage(1, "engleza", "romana");
			Assert.Equal("Masina", m.lst_masini.Columns[0].Text);

			puncte p = Open<puncte>();
			System.Collections.Generic.List<string> texte = new System.Collections.Generic.List<string>();
			// Delete opens delpuncte and View opens viewpuncte, in that order, so the first step
			// gets the delete dialog and the second the view dialog.
			Dialogs.Run(() => { p.btnDelete.PerformClick(); p.btnView.PerformClick(); }, f =>
			{
				delpuncte d = (delpuncte)f;
				texte.Add(d.xpButton1.Text);
				d.setlanguage(1, "engleza", "romana");
				texte.Add(d.xpButton1.Text);
			}, f =>
			{
				viewpuncte v = (viewpuncte)f;
				texte.Add(v.xpButton1.Text);
				v.setlanguage(1, "engleza", "romana");
				texte.Add(v.xpButton1.Text);
			});
			// Each dialog opens in English and setlanguage turns its button back to Romanian.
			Assert.Equal(new[] { "Erase", "Delete", "Show", "View" }, texte);
		}
	}
}
