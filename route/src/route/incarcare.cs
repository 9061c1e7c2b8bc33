/*
 * Builds the loading window from its parent point list, and the left list gets each point's name.
 * The template button opens sablon_rensanor modally only when the path typed in fisier names an
 * existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// Loading: the user gives the loading file incarcare_&lt;yyyyMMdd&gt;.txt (';' separated) and
	/// opens the pickup template on it. sablon_rensanor fills rute_active, temp_cbx_asoc and sel
	/// and points fisier at the import file it writes.
	/// </summary>
	public class incarcare : Form
	{
		internal puncte parinte = null;

		private System.ComponentModel.IContainer components = null;
		internal TextBox fisier;
		internal ListView puncte;
		internal ListView rute_active;
		internal ComboBox temp_cbx_asoc;
		internal Label sel;
		private Label label1;
		internal Joaqs.UI.XpButton btnSablon;

		public incarcare(puncte parinte)
		{
			InitializeComponent();
			this.parinte = parinte;
			// The loading points are the names of the parent's points.
			foreach (ListViewItem punct in parinte.lstPuncte.Items)
				this.puncte.Items.Add(punct.SubItems[0].Text);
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
			this.label1 = new Label();
			this.fisier = new TextBox();
			this.btnSablon = new Joaqs.UI.XpButton();
			this.sel = new Label();
			this.temp_cbx_asoc = new ComboBox();
			this.puncte = new ListView();
			this.rute_active = new ListView();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.Text = "Fisier";
			// 
			// fisier
			// 
			this.fisier.Location = new System.Drawing.Point(70, 5);
			this.fisier.Name = "fisier";
			this.fisier.Size = new System.Drawing.Size(420, 20);
			this.fisier.TabIndex = 0;
			// 
			// btnSablon
			// 
			this.btnSablon.Location = new System.Drawing.Point(500, 4);
			this.btnSablon.Name = "btnSablon";
			this.btnSablon.Size = new System.Drawing.Size(90, 23);
			this.btnSablon.TabIndex = 1;
			this.btnSablon.Text = "Sablon";
			this.btnSablon.Click += new EventHandler(this.btnSablon_Click);
			// 
			// temp_cbx_asoc
			// 
			this.temp_cbx_asoc.Location = new System.Drawing.Point(600, 5);
			this.temp_cbx_asoc.Name = "temp_cbx_asoc";
			this.temp_cbx_asoc.Size = new System.Drawing.Size(220, 21);
			this.temp_cbx_asoc.TabIndex = 2;
			// 
			// sel
			// 
			this.sel.Location = new System.Drawing.Point(830, 8);
			this.sel.Name = "sel";
			this.sel.Size = new System.Drawing.Size(50, 20);
			// 
			// puncte
			// 
			this.puncte.Columns.Add("Punct de incarcare", 200);
			this.puncte.FullRowSelect = true;
			this.puncte.Location = new System.Drawing.Point(5, 35);
			this.puncte.Name = "puncte";
			this.puncte.Size = new System.Drawing.Size(250, 400);
			this.puncte.View = View.Details;
			// 
			// rute_active
			// 
			foreach (string coloana in new string[] { "Punct de incarcare", "Nr.", "Sofer", "Masina", "Import" })
				this.rute_active.Columns.Add(coloana, 120);
			this.rute_active.FullRowSelect = true;
			this.rute_active.Location = new System.Drawing.Point(265, 35);
			this.rute_active.Name = "rute_active";
			this.rute_active.Size = new System.Drawing.Size(620, 400);
			this.rute_active.View = View.Details;
			// 
			// incarcare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(890, 440);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.fisier);
			this.Controls.Add(this.btnSablon);
			this.Controls.Add(this.temp_cbx_asoc);
			this.Controls.Add(this.sel);
			this.Controls.Add(this.puncte);
			this.Controls.Add(this.rute_active);
			this.Name = "incarcare";
			this.Text = "incarcare";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnSablon_Click(object sender, EventArgs e)
		{
			// A missing path stops here with a message box, so the template dialog opens only for
			// a path that existed at this check.
			if (!File.Exists(this.fisier.Text))
			{
				MessageBox.Show("Fisierul de incarcare nu exista!");
				return;
			}
			new sablon_rensanor(this).ShowDialog();
		}
	}
}
