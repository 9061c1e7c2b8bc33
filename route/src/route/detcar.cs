/*
 * Lays out the vehicle detail form as 17 labelled rows holding 26 text boxes and two counters, and
 * keeps the masina it is given as parinte.
 */
using System;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// The details of one vehicle of the masina list. Each number is shown as a whole part and a
	/// fractional part, in two boxes on one labelled row.
	/// </summary>
	public class detcar : Form
	{
		internal masina parinte = null;

		private System.ComponentModel.IContainer components = null;
		internal TextBox car, intton, decton, intvol, decvol, inttmin, dectmin, intvmin, decvmin, intpkg, decpkg, intpdm3, decpdm3,
			intploc, decploc, intpkm, decpkm, intpora, decpora, int_cd, dec_cd, int_ct, dec_ct, gradinc, sofer, cod;
		internal NumericUpDown locuri, locmin;

		public detcar(masina parinte)
		{
			InitializeComponent();
			this.parinte = parinte;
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
			TextBox[] casete = new TextBox[26];
			for (int i = 0; i < casete.Length; i++) casete[i] = new TextBox();
			this.car = casete[0]; this.intton = casete[1]; this.decton = casete[2]; this.intvol = casete[3]; this.decvol = casete[4];
			this.inttmin = casete[5]; this.dectmin = casete[6]; this.intvmin = casete[7]; this.decvmin = casete[8];
			this.intpkg = casete[9]; this.decpkg = casete[10]; this.intpdm3 = casete[11]; this.decpdm3 = casete[12];
			this.intploc = casete[13]; this.decploc = casete[14]; this.intpkm = casete[15]; this.decpkm = casete[16];
			this.intpora = casete[17]; this.decpora = casete[18]; this.int_cd = casete[19]; this.dec_cd = casete[20];
			this.int_ct = casete[21]; this.dec_ct = casete[22]; this.gradinc = casete[23]; this.sofer = casete[24]; this.cod = casete[25];
			this.locuri = new NumericUpDown();
			this.locmin = new NumericUpDown();
			this.SuspendLayout();
			// 
			// one labelled row for each value
			// 
			rand(0, "Masina", this.car);
			rand(1, "Sofer", this.sofer);
			rand(2, "Cod", this.cod);
			rand(3, "Kg", this.intton, this.decton);
			rand(4, "m3", this.intvol, this.decvol);
			rand(5, "Nr. loc.", this.locuri);
			rand(6, "pkg", this.intpkg, this.decpkg);
			rand(7, "pdm3", this.intpdm3, this.decpdm3);
			rand(8, "ploc", this.intploc, this.decploc);
			rand(9, "cost km", this.intpkm, this.decpkm);
			rand(10, "cost ora", this.intpora, this.decpora);
			rand(11, "gradinc", this.gradinc);
			rand(12, "Consum drum", this.int_cd, this.dec_cd);
			rand(13, "Consum total", this.int_ct, this.dec_ct);
			rand(14, "Tmin/com", this.inttmin, this.dectmin);
			rand(15, "Vmin/com", this.intvmin, this.decvmin);
			rand(16, "Lmin/com", this.locmin);
			// 
			// detcar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 17 * 26 + 10);
			this.Name = "detcar";
			this.Text = "detcar";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Places row r 26 pixels below row r-1, with its boxes 105 pixels apart starting at x 115.
		/// A single box is 200 wide and a pair is 95 each: row 3's Kg boxes sit at (115, 83) and
		/// (220, 83).
		/// </summary>
		private void rand(int r, string eticheta, params Control[] valori)
		{
			Label label = new Label();
			label.Location = new System.Drawing.Point(8, 8 + r * 26);
			label.Size = new System.Drawing.Size(100, 20);
			label.Text = eticheta;
			this.Controls.Add(label);
			for (int i = 0; i < valori.Length; i++)
			{
				valori[i].Location = new System.Drawing.Point(115 + i * 105, 5 + r * 26);
				valori[i].Size = new System.Drawing.Size(valori.Length == 1 ? 200 : 95, 20);
				this.Controls.Add(valori[i]);
			}
		}
	}
}
