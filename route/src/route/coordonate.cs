using System;
using System.Windows.Forms;

namespace route
{
	/// <summary>
	/// Shows the map page at url in a docked browser. Under Mono there is no browser engine, so
	/// the page is not drawn there; the dialog still opens.
	/// </summary>
	public class coordonate : Form
	{
		private System.ComponentModel.IContainer components = null;
		private WebBrowser webBrowser1;

		public coordonate(TextBox lat, TextBox lng, string url)
		{
			InitializeComponent();
			this.webBrowser1.Navigate(url);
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
			this.webBrowser1 = new WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Name = "webBrowser1";
			// 
			// coordonate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.webBrowser1);
			this.Name = "coordonate";
			this.Text = "coordonate";
			this.ResumeLayout(false);
		}
	}
}
