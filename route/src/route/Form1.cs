/*
 * Reads the server, firm and user settings from config/setari_curente.txt in the working folder
 * when the main window is built. Its menu then opens the vehicle, point and special-point windows,
 * and each is handed this form so it can read those settings. The vehicle window is shown only if
 * it was not disposed during its own construction.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// The main window. Its menu opens the vehicle list and the two point lists.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// These stay empty when the settings file or a line is missing; the point lists copy
		/// id_firma and id_user when they open.
		/// </summary>
		internal string server = "";
		internal string id_firma = "";
		internal string id_user = "";

		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		internal ToolStripMenuItem masiniToolStripMenuItem;
		internal ToolStripMenuItem puncteToolStripMenuItem;
		internal ToolStripMenuItem puncteSpecialeToolStripMenuItem;

		public Form1()
		{
			InitializeComponent();
			// server, id_firma and id_user are "Server:", "Id_firma:" and "Id_user:" lines of the
			// same settings file that the forms read for their "Limbaj:" line.
			if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "config" + Path.DirectorySeparatorChar + "setari_curente.txt"))
			{
				StreamReader str = File.OpenText(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "config" + Path.DirectorySeparatorChar + "setari_curente.txt");
				string linie = null;
				while ((linie = str.ReadLine()) != null)
				{
					// Each prefix must start the line, and the rest is trimmed: "Server:  host "
					// gives "host". A repeated key keeps the value of its last line.
					if (linie.IndexOf("Server:") == 0) server = linie.Substring(7).Trim().Trim('\t');
					else if (linie.IndexOf("Id_firma:") == 0) id_firma = linie.Substring(9).Trim().Trim('\t');
					else if (linie.IndexOf("Id_user:") == 0) id_user = linie.Substring(8).Trim().Trim('\t');
				}
				str.Close();
			}
		}

		/// <summary>
		/// Gives the date as MySQL writes it, yyyy-MM-dd.
		/// </summary>
		internal string DateToStringMySQL(DateTime data)
		{
			// The format uses fixed digits only, so the result does not depend on the current
			// culture's date pattern.
			return data.ToString("yyyy-MM-dd");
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
			this.menuStrip1 = new MenuStrip();
			this.masiniToolStripMenuItem = new ToolStripMenuItem();
			this.puncteToolStripMenuItem = new ToolStripMenuItem();
			this.puncteSpecialeToolStripMenuItem = new ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.masiniToolStripMenuItem,
				this.puncteToolStripMenuItem,
				this.puncteSpecialeToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(800, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// masiniToolStripMenuItem
			// 
			this.masiniToolStripMenuItem.Name = "masiniToolStripMenuItem";
			this.masiniToolStripMenuItem.Text = "Masini";
			this.masiniToolStripMenuItem.Click += new EventHandler(this.masiniToolStripMenuItem_Click);
			// 
			// puncteToolStripMenuItem
			// 
			this.puncteToolStripMenuItem.Name = "puncteToolStripMenuItem";
			this.puncteToolStripMenuItem.Text = "Puncte";
			this.puncteToolStripMenuItem.Click += new EventHandler(this.puncteToolStripMenuItem_Click);
			// 
			// puncteSpecialeToolStripMenuItem
			// 
			this.puncteSpecialeToolStripMenuItem.Name = "puncteSpecialeToolStripMenuItem";
			this.puncteSpecialeToolStripMenuItem.Text = "Puncte speciale";
			this.puncteSpecialeToolStripMenuItem.Click += new EventHandler(this.puncteSpecialeToolStripMenuItem_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "route";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void masiniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// masina closes itself in its constructor when a vehicle file is missing.
			masina frm = new masina(this);
			if (!frm.IsDisposed) frm.Show();
		}

		private void puncteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new puncte(this).Show();
		}

		private void puncteSpecialeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new puncte_speciale(this).Show();
		}
	}
}
