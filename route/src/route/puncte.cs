/*
 * Loads a tab-separated point file from the temp folder into a list view, one row per line, and
 * titles the window after the file name. The View and Delete buttons fill their dialog's type and
 * zone filters through umple_filtre before showing it modally. Delete gets its dialog from the
 * overridable stergere, so a subclass over another file changes only which dialog parent is set.
 * The firm and user ids are copied from the main window at construction.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// The list of points: one row a line of temp/puncte.txt, tab separated. Column 0 is the name,
	/// 1 the code, 6 the type, 7 and 8 the coordinates, 9 the firm id and 10 the user id.
	/// </summary>
	public class puncte : Form
	{
		internal Form1 parinte = null;
		internal string id_firma = "";
		internal string id_user = "";

		private System.ComponentModel.IContainer components = null;
		internal ListView lstPuncte;
		private Panel panel1;
		internal Joaqs.UI.XpButton btnView;
		internal Joaqs.UI.XpButton btnDelete;
		internal Joaqs.UI.XpButton btnIncarcare;

		/// <summary>
		/// The public constructor reads temp/puncte.txt; the protected one lets a subclass pass
		/// another file name.
		/// </summary>
		public puncte(Form1 parinte) : this(parinte, "puncte.txt")
		{
		}

		protected puncte(Form1 parinte, string fisier)
		{
			InitializeComponent();
			// Every ".txt" is removed, so "puncte_speciale.txt" becomes the title
			// "puncte_speciale".
			this.Text = fisier.Replace(".txt", "");
			this.parinte = parinte;
			this.id_firma = parinte.id_firma;
			this.id_user = parinte.id_user;
			if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + fisier))
			{
				StreamReader str = File.OpenText(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + fisier);
				string linie = null;
				while ((linie = str.ReadLine()) != null)
				{
					// A line with fewer than eleven fields gives a short row; umple_filtre skips
					// rows that have no column 6.
					lstPuncte.Items.Add(new ListViewItem(linie.Split('\t')));
				}
				str.Close();
			}
		}

		/// <summary>
		/// Fills the type and zone lists of the view and delete dialogs: the distinct types of
		/// column 6 and the names of the zone outlines in goog/geof, which both dialogs read back
		/// as goog/geof/&lt;zone&gt;.txt.
		/// </summary>
		internal void umple_filtre(ComboBox tipuri, ComboBox zone)
		{
			foreach (ListViewItem punct in lstPuncte.Items)
			{
				// Each type is added once, in first-seen order. The match is exact, so "A" and "a"
				// become two entries.
				if (punct.SubItems.Count > 6 && !tipuri.Items.Contains(punct.SubItems[6].Text)) tipuri.Items.Add(punct.SubItems[6].Text);
			}
			string geof = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "goog" + Path.DirectorySeparatorChar + "geof";
			if (Directory.Exists(geof))
			{
				foreach (string fisier in Directory.GetFiles(geof, "*.txt"))
					zone.Items.Add(Path.GetFileNameWithoutExtension(fisier));
			}
		}

		/// <summary>
		/// The delete dialog of this list; the special points hand themselves in as its second parent.
		/// </summary>
		protected virtual SELNODEX.delpuncte stergere()
		{
			return new SELNODEX.delpuncte(this, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lstPuncte = new ListView();
			this.panel1 = new Panel();
			this.btnView = new Joaqs.UI.XpButton();
			this.btnDelete = new Joaqs.UI.XpButton();
			this.btnIncarcare = new Joaqs.UI.XpButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstPuncte
			// 
			foreach (string coloana in new string[] { "Nume", "Cod", "", "", "", "", "Tip", "Lat", "Lng", "idf", "idu" })
				this.lstPuncte.Columns.Add(coloana, 80);
			this.lstPuncte.Dock = DockStyle.Fill;
			this.lstPuncte.FullRowSelect = true;
			this.lstPuncte.GridLines = true;
			this.lstPuncte.HideSelection = false;
			this.lstPuncte.MultiSelect = false;
			this.lstPuncte.Name = "lstPuncte";
			this.lstPuncte.TabIndex = 0;
			this.lstPuncte.View = View.Details;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnIncarcare);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnView);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(900, 30);
			this.panel1.TabIndex = 1;
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(5, 4);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(90, 23);
			this.btnView.Text = "View";
			this.btnView.Click += new EventHandler(this.btnView_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(100, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(90, 23);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnIncarcare
			// 
			this.btnIncarcare.Location = new System.Drawing.Point(195, 4);
			this.btnIncarcare.Name = "btnIncarcare";
			this.btnIncarcare.Size = new System.Drawing.Size(90, 23);
			this.btnIncarcare.Text = "Incarcare";
			this.btnIncarcare.Click += new EventHandler(this.btnIncarcare_Click);
			// 
			// puncte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 450);
			this.Controls.Add(this.lstPuncte);
			this.Controls.Add(this.panel1);
			this.Name = "puncte";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			SELNODEX.viewpuncte frm = new SELNODEX.viewpuncte(this);
			umple_filtre(frm.tipuri, frm.zone);
			frm.ShowDialog();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			SELNODEX.delpuncte frm = stergere();
			umple_filtre(frm.tipuri, frm.zone);
			frm.ShowDialog();
		}

		private void btnIncarcare_Click(object sender, EventArgs e)
		{
			new incarcare(this).Show();
		}
	}
}
