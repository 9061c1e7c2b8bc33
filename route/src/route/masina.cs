/*
 * Loads vehicle rows into the lst_masini list view from temp/masini.txt and then from
 * temp/masini2.txt, and lets a double-click open a detcar dialog filled from the selected row.
 * Before loading, setlanguage(0, ...) reads the config files and swaps captions through
 * ProcessControls, which walks the control tree and hands menu items to SetToolStripItems. A row
 * from masini2.txt is added only when its first field is not already in the list, and it takes
 * server, firm and user ids from the parent Form1. The dialog splits numeric texts at '.' into
 * integer and decimal boxes, and some fields first at '~' into two parts.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// Summary description for masina.
	/// </summary>
	public partial class masina : Form
    {
        /// <summary>
        /// Language name; it stays "romana" unless a Limbaj: line in setari_curente.txt replaces
        /// it.
        /// </summary>
        internal string limbaj = "romana";
        /// <summary>
        /// Language index read from limbaje.txt; 0 means no translation, because the meniu.txt pass
        /// runs only when it is above 0.
        /// </summary>
        internal int index_limbaj = 0;
        /// <summary>
        /// Report of translated child controls too narrow for their new text, one tab-separated
        /// line each; emptied at the start of every setlanguage call.
        /// </summary>
        internal string afis = "";
        internal Form1 parinte=null;
        internal ListView lst_masini;

        /// <summary>
        /// InitializeComponent must run before setlanguage, since translation walks the created
        /// controls and list view columns.
        /// </summary>
        public masina(Form1 parinte)
        {
            InitializeComponent();
			setlanguage(0, "", "");

			this.parinte = parinte;
			StreamReader str;
			string linie;
			lst_masini.Items.Clear();
			// Paths are built from the current working directory, so they change if the process's
			// directory changes.
			if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "masini.txt"))
			{
				str = File.OpenText(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "masini.txt");
				linie = null;
				while ((linie = str.ReadLine()) != null)
				{
					string[] s = linie.Split('\t');
					// Each line of masini.txt must hold at least 18 tab-separated fields; a
					// shorter line, such as a blank one, is skipped.
					if (s.Length < 18) continue;
					// Fields map to columns in order: 0 Masina, 1 Kg, 2 m3, 3 Nr. loc., 4 sofer, 5
					// cod, 6-8 the zero-width server, idf and idu, 9-17 the rest; fields past 17
					// are ignored.
					lst_masini.Items.Add(new ListViewItem(new string[] { s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17] }));
				}
				str.Close();
			}
			else
			{
				MessageBox.Show("The masini.txt file was moved, removed or renamed unauthorised!");
				// Close() disposes the form but does not stop the constructor, so it returns here.
				Close();
				return;
			}
			// masini2.txt is read only when masini.txt existed, because the branch above returns.
			if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "masini2.txt"))
			{
				str = File.OpenText(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "masini2.txt");
				linie = null;
				while ((linie = str.ReadLine()) != null)
				{
					string[] s = linie.Split('\t');
					if (s.Length < 18) continue;
					bool adauga = true;
					// Linear scan by vehicle name over every row already listed, including rows
					// added earlier from this same file, so the first occurrence of a name wins.
					for (int i = 0; i < lst_masini.Items.Count; i++)
					{
						if (s[0] == lst_masini.Items[i].SubItems[0].Text)
						{
							adauga = false;
							break;
						}
					}
					// Fields 6-8 of the line are ignored and replaced by the parent's server,
					// id_firma and id_user.
					if (adauga)
						lst_masini.Items.Add(new ListViewItem(new string[] { s[0], s[1], s[2], s[3], s[4], s[5], parinte.server, parinte.id_firma, parinte.id_user, s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17] }));
				}
				str.Close();
			}
			else
			{
				MessageBox.Show("The masini2.txt file was moved, removed or renamed unauthorised!");
				Close();
			}
		}

		/// <summary>
		/// Sets Text to newt on ctrl and on every descendant whose Text equals oldt exactly. Menu
		/// strips and list view columns are handled only for children, so the root form's own menus
		/// are reached only when it has them as child controls.
		/// </summary>
		public void ProcessControls(Control ctrl, string oldt, string newt)
		{
			if (ctrl.Text == oldt) ctrl.Text = newt;
			foreach (Control c in ctrl.Controls)
			{
				if (c.Text == oldt)
				{
					c.Text = newt;
					// Width check adds 2 pixels to the measured text; for example a 60-pixel
					// control whose new text measures 65 gets a line with 60 and 67.
					if (c.Width < TextRenderer.MeasureText(c.Text, c.Font).Width + 2) afis += "\r\n" + c.Name + "\t" + c.GetType().ToString() + "\t" + c.Text + "\t" + c.Width.ToString() + "\t" + (TextRenderer.MeasureText(c.Text, c.Font).Width + 2).ToString();
				}
				// Type is matched by a substring of its lowercase full name, not by an is-test.
				if ((((c.GetType().ToString()).ToLower()).IndexOf("menustrip") >= 0))
				{
					SetToolStripItems(((MenuStrip)c).Items, oldt, newt);
				}
				if ((((c.GetType().ToString()).ToLower()).IndexOf("listview") >= 0))
				{
					foreach (ColumnHeader ch in ((ListView)c).Columns)
					{
						if (ch.Text == oldt) ch.Text = newt;
					}
				}

				ProcessControls(c, oldt, newt);
			}
		}

		/// <summary>
		/// Only ToolStripMenuItem entries are renamed; other item kinds are skipped. An exception
		/// shows a message box and ends only the loop of the collection where it was thrown, since
		/// each recursive call has its own catch.
		/// </summary>
		private void SetToolStripItems(ToolStripItemCollection dropDownItems, string oldt, string newt)
		{
			try
			{
				foreach (object item in dropDownItems)
				{
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null)
					{
						if (menuItem.Text == oldt) menuItem.Text = newt;
						if (menuItem.HasDropDownItems)
						{
							SetToolStripItems(menuItem.DropDownItems, oldt, newt);
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "SetToolStripItems",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// With tip 0 the language comes from config files; otherwise captions are moved from
		/// language oldL to newL.
		/// </summary>
		internal void setlanguage(int tip, string oldL, string newL)
		{
			afis = "";
			if (tip == 0)
			{
                if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "setari_curente.txt"))
                {
                    System.IO.StreamReader str = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "setari_curente.txt");
						string linie = null;
					while ((linie = str.ReadLine()) != null)
					{
						// Length above 8 needs at least two characters after "Limbaj:";
						// "Limbaj:\tengleza" gives "engleza" after both trims.
						if (linie.IndexOf("Limbaj:") == 0 && linie.Length > 8)
						{
							limbaj = (linie.Substring(7).Trim()).Trim('\t');
							if (limbaj != "romana")
							{
                                if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt"))
                                {
                                    System.IO.StreamReader str2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt");
										string linie2 = null;
									string[] s = null;
									while ((linie2 = str2.ReadLine()) != null)
									{
										s = linie2.Split('\t');
										if (s.Length > 1 && s[1] == limbaj)
										{
											// Int32.Parse throws if the first column of the
											// matching line is not an integer.
											index_limbaj = Int32.Parse(s[0]);
											break;
										}
									}
									str2.Close();
								}
                                if (index_limbaj > 0 && System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt"))
                                {
                                    System.IO.StreamReader str3 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt");
                                    string linie3 = null;
										string[] s2 = null;
									while ((linie3 = str3.ReadLine()) != null)
									{
										s2 = linie3.Split('\t');
										// meniu.txt keeps the Romanian caption in column 3 and
										// language n in column n+3; a shorter line is skipped.
										if (s2.Length > index_limbaj + 3)
											ProcessControls(this, s2[3], s2[index_limbaj + 3]);
									}
									str3.Close();
								}
							}
						}
					}
					str.Close();
				}
			}
			else
			{
				// Equal names do nothing, and so does a name missing from limbaje.txt, because
				// both indexes must then be 0 or more.
				if (oldL != newL)
				{
                    if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt"))
                    {
                        System.IO.StreamReader str2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt");
						string linie2 = null;
						string[] s = null;
						int old_i = -1, new_i = -1;
						while ((linie2 = str2.ReadLine()) != null)
						{
							s = linie2.Split('\t');
							// The else-if means a line is compared with newL only when it does not
							// match oldL.
							if (s.Length > 1 && s[1] == oldL)
							{
								old_i = Int32.Parse(s[0]);
							}
							else if (s.Length > 1 && s[1] == newL)
							{
								new_i = Int32.Parse(s[0]);
							}
						}
						str2.Close();
                        if (old_i >= 0 && new_i >= 0 && System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt"))
                        {
                            System.IO.StreamReader str3 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt");
                            string linie3 = null;
								string[] s2 = null;
							while ((linie3 = str3.ReadLine()) != null)
							{
								s2 = linie3.Split('\t');
								// With old_i 0 and new_i 2, a line needs at least 6 fields, and
								// the text in field 3 is replaced by field 5.
								if (s2.Length > Math.Max(old_i, new_i) + 3)
									ProcessControls(this, s2[old_i + 3], s2[new_i + 3]);
							}
							str3.Close();
						}
					}
				}
			}
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (lst_masini.SelectedItems.Count > 0)
			{
				detcar frm = new detcar(this);
				frm.car.Text = lst_masini.SelectedItems[0].SubItems[0].Text;
				// "12.5" fills intton with 12 and decton with 5; "12" leaves decton as it was.
				string[] s = lst_masini.SelectedItems[0].SubItems[1].Text.Split('.');
				frm.intton.Text = s[0];
				if (s.Length > 1) frm.decton.Text = s[1];
				string[] s2 = lst_masini.SelectedItems[0].SubItems[2].Text.Split('.');
				frm.intvol.Text = s2[0];
				if (s2.Length > 1) frm.decvol.Text = s2[1];

				string[] s12 = lst_masini.SelectedItems[0].SubItems[15].Text.Split('.');
				frm.inttmin.Text = s12[0];
				if (s12.Length > 1) frm.dectmin.Text = s12[1];
				string[] s13 = lst_masini.SelectedItems[0].SubItems[16].Text.Split('.');
				frm.intvmin.Text = s13[0];
				if (s13.Length > 1) frm.decvmin.Text = s13[1];

				string[] s3 = lst_masini.SelectedItems[0].SubItems[9].Text.Split('.');
				frm.intpkg.Text = s3[0];
				if (s3.Length > 1) frm.decpkg.Text = s3[1];
				string[] s4 = lst_masini.SelectedItems[0].SubItems[10].Text.Split('.');
				frm.intpdm3.Text = s4[0];
				if (s4.Length > 1) frm.decpdm3.Text = s4[1];
				string[] s5 = lst_masini.SelectedItems[0].SubItems[11].Text.Split('.');
				frm.intploc.Text = s5[0];
				if (s5.Length > 1) frm.decploc.Text = s5[1];
				// Cost holds two '.'-numbers joined by '~'; the part before '~' goes to the pkm
				// boxes and the part after to the pora boxes.
				string[] s6 = lst_masini.SelectedItems[0].SubItems[12].Text.Split('~');
				string[] s6a = s6[0].Split('.');
				frm.intpkm.Text = s6a[0];
				if (s6a.Length > 1) frm.decpkm.Text = s6a[1];
				if (s6.Length > 1)
				{
					string[] s6b = s6[1].Split('.');
					frm.intpora.Text = s6b[0];
					if (s6b.Length > 1) frm.decpora.Text = s6b[1];
				}
				string[] s7 = lst_masini.SelectedItems[0].SubItems[14].Text.Split('~');
				string[] s7a = s7[0].Split('.');
				frm.int_cd.Text = s7a[0];
				if (s7a.Length > 1) frm.dec_cd.Text = s7a[1];
				if (s7.Length > 1)
				{
					string[] s7b = s7[1].Split('.');
					frm.int_ct.Text = s7b[0];
					if (s7b.Length > 1) frm.dec_ct.Text = s7b[1];
				}
				frm.gradinc.Text = lst_masini.SelectedItems[0].SubItems[13].Text;
				// If either parse or assignment throws, locmin becomes 0; locuri keeps its value
				// if its own statement failed.
				try
				{
					frm.locuri.Value = Int32.Parse(lst_masini.SelectedItems[0].SubItems[3].Text);
					frm.locmin.Value = Int32.Parse(lst_masini.SelectedItems[0].SubItems[17].Text);
				}
				catch
				{
					frm.locmin.Value = 0;
				}
				frm.sofer.Text = lst_masini.SelectedItems[0].SubItems[4].Text;
				frm.cod.Text = lst_masini.SelectedItems[0].SubItems[5].Text;
				// Shown modally, so this handler waits until the dialog closes.
				frm.ShowDialog();
			}
		}
	}
}
