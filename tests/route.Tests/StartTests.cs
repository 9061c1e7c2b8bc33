/*
 * Checks in one pass that Form1 reads server, firm and user from the settings and formats dates as
 * year-month-day, and that each menu entry and the point list's buttons open their forms, down to
 * the template dialog on a loading file.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace route.Tests
{
	public class StartTests : WorkFolder
	{
		[Fact]
		public void Form1_reads_its_settings_and_opens_its_screens()
		{
			Write("config/setari_curente.txt", "Limbaj: romana", "Server: localhost:1", "Id_firma: 7", "Id_user: 9");
			Write("temp/masini.txt");
			Write("temp/masini2.txt");
			Write("temp/puncte.txt", "P1\tC1\t\t\t\t\tDepozit\t1\t2\t7\t9");
			string fisier = Write("incarcare_20240105.txt", "1;Ion;x;x;x;T1;x;x;x;B-01-ABC");
			Form1 form = new Form1();
			form.Show();
			Assert.Equal(new[] { "localhost:1", "7", "9" }, new[] { form.server, form.id_firma, form.id_user });
			Assert.Equal("2024-01-05", form.DateToStringMySQL(new DateTime(2024, 1, 5)));

			form.masiniToolStripMenuItem.PerformClick();
			form.puncteToolStripMenuItem.PerformClick();
			form.puncteSpecialeToolStripMenuItem.PerformClick();
			Assert.NotNull(Open<masina>());
			Assert.NotNull(Open<puncte_speciale>());
			puncte p = Open<puncte>();
			Assert.Equal("P1", p.lstPuncte.Items[0].Text);
			Assert.Equal("7", p.id_firma);

			// With no steps, the view and delete dialogs open in that order and are closed with
			// OK.
			Assert.Equal(new[] { "viewpuncte", "delpuncte" }, Dialogs.Run(() => { p.btnView.PerformClick(); p.btnDelete.PerformClick(); }));
			p.btnIncarcare.PerformClick();
			incarcare inc = Open<incarcare>();
			// incarcare lists the points of temp/puncte.txt.
			Assert.Equal("P1", inc.puncte.Items[0].Text);
			inc.fisier.Text = fisier;
			Assert.Equal(new[] { "sablon_rensanor" }, Dialogs.Run(() => inc.btnSablon.PerformClick()));
		}
	}
}
