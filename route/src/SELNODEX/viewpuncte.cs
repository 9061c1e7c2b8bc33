/*
 * Lets the user pick points from the parent window's lstPuncte list and shows them as markers on a
 * Google Maps page, written to temp/viewp.html and opened in a route.coordonate dialog. The View
 * button gathers records from columns 0, 1, 7 and 8 in one of four modes: the first selected row,
 * every row, rows whose column 6 matches the chosen type, or rows whose coordinates pvsp places
 * inside a zone outline read from goog/geof. At construction, setlanguage reads files in the
 * config folder and swaps control, menu and column texts for a translation, so the controls must
 * exist first. postPage is a separate helper that sends URL-encoded form data and returns the
 * reply text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Joaqs.UI;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Globalization;

namespace SELNODEX
{
	public class viewpuncte : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		internal Joaqs.UI.XpButton xpButton1;
		internal Joaqs.UI.XpRadioButton selected;
		internal Joaqs.UI.XpRadioButton all;
		internal Joaqs.UI.XpRadioButton type;
		internal Joaqs.UI.XpComboBox tipuri;
		internal Joaqs.UI.XpRadioButton cbx_zona;
		internal Joaqs.UI.XpComboBox zone;
		/// <summary>
		/// Language name from config; it stays "romana" unless setari_curente.txt names another,
		/// and only a non-Romanian name starts a translation.
		/// </summary>
		internal string limbaj = "romana";
		/// <summary>
		/// Language index from limbaje.txt; the startup translation runs only when it is above 0.
		/// </summary>
		internal int index_limbaj=0;
		/// <summary>
		/// Source of the points; xpButton1_Click reads its lstPuncte rows by sub-item index, so it
		/// must be set before the View button is used.
		/// </summary>
		private route.puncte parinte=null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public viewpuncte(route.puncte parinte)
		{
            InitializeComponent();
          
			// setlanguage walks this form's controls, so it must run after InitializeComponent has
			// created them; with tip 0 the two string arguments are ignored.
			setlanguage(0,"","");

            this.parinte = parinte;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.all = new Joaqs.UI.XpRadioButton();
			this.selected = new Joaqs.UI.XpRadioButton();
			this.cbx_zona = new Joaqs.UI.XpRadioButton();
			this.type = new Joaqs.UI.XpRadioButton();
			this.xpButton1 = new Joaqs.UI.XpButton();
			this.tipuri = new Joaqs.UI.XpComboBox();
			this.zone = new Joaqs.UI.XpComboBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.selected,
																				 this.all,
																				 this.type,
																				 this.cbx_zona});
			this.panel1.Location = new System.Drawing.Point(6, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(104, 98);
			this.panel1.TabIndex = 0;
			// 
			// all
			// 
			this.all.Location = new System.Drawing.Point(4, 26);
			this.all.Name = "all";
			this.all.Size = new System.Drawing.Size(98, 24);
			this.all.TabIndex = 0;
			this.all.Text = "All";
			// 
			// selected
			// 
			this.selected.Checked = true;
			this.selected.Location = new System.Drawing.Point(4, 4);
			this.selected.Name = "selected";
			this.selected.Size = new System.Drawing.Size(98, 24);
			this.selected.TabIndex = 0;
			this.selected.TabStop = true;
			this.selected.Text = "Selected";
			// 
			// cbx_zona
			// 
			this.cbx_zona.Location = new System.Drawing.Point(4, 74);
			this.cbx_zona.Name = "cbx_zona";
			this.cbx_zona.Size = new System.Drawing.Size(98, 24);
			this.cbx_zona.TabIndex = 0;
			this.cbx_zona.Text = "Zona";
			this.cbx_zona.CheckedChanged += new System.EventHandler(this.map_CheckedChanged);
			// 
			// type
			// 
			this.type.Location = new System.Drawing.Point(4, 50);
			this.type.Name = "type";
			this.type.Size = new System.Drawing.Size(98, 24);
			this.type.TabIndex = 0;
			this.type.Text = "Type";
			this.type.CheckedChanged += new System.EventHandler(this.type_CheckedChanged);
			// 
			// xpButton1
			// 
			this.xpButton1.Location = new System.Drawing.Point(98, 126);
			this.xpButton1.Name = "xpButton1";
			this.xpButton1.Size = new System.Drawing.Size(97, 24);
			this.xpButton1.TabIndex = 2;
			this.xpButton1.Text = "View";
			this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
			// 
			// tipuri
			// 
			this.tipuri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipuri.Location = new System.Drawing.Point(116, 64);
			this.tipuri.Name = "tipuri";
			this.tipuri.Size = new System.Drawing.Size(170, 21);
			this.tipuri.TabIndex = 3;
			this.tipuri.Visible = false;
			// 
			// zone
			// 
			this.zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zone.Location = new System.Drawing.Point(116, 88);
			this.zone.Name = "zone";
			this.zone.Size = new System.Drawing.Size(170, 21);
			this.zone.TabIndex = 3;
			this.zone.Visible = false;
			// 
			// viewpuncte
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 151);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tipuri,
																		  this.xpButton1,
																		  this.panel1,
																		  this.zone});
			this.Name = "viewpuncte";
			this.Text = "viewpuncte";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Recursively replaces every text equal to oldt with newt on ctrl, its descendants, the
		/// items of any MenuStrip child and the headers of any ListView child. The type tests match
		/// the lowercased full type name, so any type whose name contains menustrip or listview is
		/// cast to that class.
		/// </summary>
		public void ProcessControls(Control ctrl, string oldt, string newt)
		{
			if (ctrl.Text == oldt)
						ctrl.Text = newt;
			foreach (Control child in ctrl.Controls)
			{
				if (child.Text == oldt)
					child.Text = newt;
				if(child.GetType().ToString().ToLower().IndexOf("menustrip")>=0)
					SetToolStripItems(((MenuStrip)child).Items,oldt,newt);
				if (child.GetType().ToString().ToLower().IndexOf("listview") >= 0)
				{
					foreach (ColumnHeader columnHeader in ((ListView)child).Columns)
					{
						if (columnHeader.Text == oldt)
							columnHeader.Text = newt;
					}
				}
				ProcessControls(child, oldt, newt);
			}
		}

		/// <summary>
		/// Walks a menu tree depth-first and renames matching ToolStripMenuItem texts; other item
		/// kinds such as separators are skipped. Any exception stops the walk and is shown in a
		/// message box instead of being thrown.
		/// </summary>
		private void SetToolStripItems(ToolStripItemCollection dropDownItems, string oldt, string newt)
		{
			try
			{
				foreach (Object item in dropDownItems)
				{
					ToolStripMenuItem ti = item as ToolStripMenuItem;
					if (ti != null)
					{
						if (ti.Text == oldt)
							ti.Text = newt;
						if (ti.HasDropDownItems)
							SetToolStripItems(ti.DropDownItems, oldt, newt);
					}
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"SetToolStripItems",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// With tip 0, applies the language named in config/setari_curente.txt; any other tip
		/// switches texts directly from language oldL to newL. Missing files leave texts unchanged,
		/// but a non-numeric index in limbaje.txt makes int.Parse throw out of this method.
		/// </summary>
		internal void setlanguage(int tip, string oldL, string newL)
		{
			if(tip==0)
			{
				if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "setari_curente.txt"))
				{
					System.IO.StreamReader sr = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "setari_curente.txt");
					string s;
					while ((s = sr.ReadLine()) != null)
					{						
						// The line needs at least two characters after the seven-character label;
						// "Limbaj:\tenglish" gives "english" once spaces and tabs are trimmed.
						if(s.IndexOf("Limbaj:")==0 && s.Length>8)
						{
							this.limbaj=s.Substring(7).Trim().Trim('\t');
							// modific limba meniului si a altor texte
							if(limbaj!="romana")
							{
								if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt"))
								{
									System.IO.StreamReader sr2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt");
									string linie;
									string[] spl=null;
									while ((linie = sr2.ReadLine()) != null)
									{
										spl=linie.Split('\t');
										// Lines of limbaje.txt hold an index, a tab and a language
										// name; the first line naming the language wins.
										if(spl.Length>1 && spl[1]==limbaj)
										{
											this.index_limbaj=int.Parse(spl[0]);
											break;
										}
									}
									sr2.Close();
								}
								if(index_limbaj>0 && System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt"))
								{
									System.IO.StreamReader sr2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt");
									string linie;
									string[] spl=null;
									while ((linie = sr2.ReadLine()) != null)
									{
										spl=linie.Split('\t');
										// Column 3 of meniu.txt holds the Romanian text; column
										// index+3 holds the translation. Every control, menu item
										// and list column whose text equals the Romanian text is
										// replaced. A shorter line, such as a blank one, is skipped.
										if(spl.Length>index_limbaj+3)
											ProcessControls(this,spl[3],spl[index_limbaj+3]);									
									}
									sr2.Close();
								}
							}//end (romana)
						}
					}
					sr.Close();
				}
			}
			else
			{
				if(oldL!=newL)
				{
					if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt"))
					{
						System.IO.StreamReader sr2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "limbaje.txt");
						string linie;
						string[] spl=null;
						int oldLindex=-1;
						int newLindex=-1;
						// Both indexes are found in one pass; -1 means not found and blocks the
						// switch. An index of 0 selects column 3, the same base-text column the
						// startup pass reads.
						while ((linie = sr2.ReadLine()) != null)
						{
							spl=linie.Split('\t');
							if(spl.Length>1 && spl[1]==oldL)
							{
								oldLindex=int.Parse(spl[0]);
							}
							else if(spl.Length>1 && spl[1]==newL)
							{
								newLindex=int.Parse(spl[0]);
							}
						}
						sr2.Close();
						if(oldLindex>=0 && newLindex>=0 && System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt"))
						{
							sr2 = System.IO.File.OpenText(System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "config" + System.IO.Path.DirectorySeparatorChar + "meniu.txt");
							spl=null;
							while ((linie = sr2.ReadLine()) != null)
							{
								spl=linie.Split('\t');
								// The line must hold both columns; for indexes 1 and 2 it needs
								// more than 5 fields.
								if(spl.Length>Math.Max(oldLindex,newLindex)+3)
									ProcessControls(this,spl[oldLindex+3],spl[newLindex+3]);									
							}
							sr2.Close();
						}
					}
				}
			}//change interface language
		}//setlanguage

        /// <summary>
        /// Sends payload as form data and returns the response body, or, on any error, an HTML page
        /// holding the exception text. With a null payload the request keeps its default method and
        /// sends an empty body.
        /// </summary>
        public string postPage(string url, string payload)
        {
            WebResponse response = null;
            string text = "";
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.ContentType = "application/x-www-form-urlencoded";
                StringBuilder load_url = new StringBuilder();
                // separator characters '?','=','&' are kept unescaped
                char[] escape_chars = { '?', '=', '&' };
                byte[] bytes = null;
                if (payload != null)
                {
                    request.Method = "POST";

                    // Copies '?', '=' and '&' unchanged and URL-encodes each run between them, so
                    // "a=b c&d" becomes "a=b+c&d".
                    int index = 0;
                    while (index < payload.Length)
                    {
                        int separator = payload.IndexOfAny(escape_chars, index);
                        if (separator == -1)
                        {
                            load_url.Append(HttpUtility.UrlEncode(payload.Substring(index, payload.Length - index)));
                            break;
                        }
                        load_url.Append(HttpUtility.UrlEncode(payload.Substring(index, separator - index)));
                        load_url.Append(payload.Substring(separator, 1));
                        index = separator + 1;
                    }
                    bytes = Encoding.UTF8.GetBytes(load_url.ToString());
                    // The length is the byte count of the UTF-8 form and is set before the request
                    // stream is opened.
                    request.ContentLength = bytes.Length;
                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Close();
                }
                else
                {
                    request.ContentLength = 0;
                }
                response = request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // The response is decoded as UTF-8, so diacritics come back intact.
                StreamReader sr = new StreamReader(responseStream, Encoding.UTF8);
                char[] buffer = new char[256];
                // Reads in 256-character chunks until Read returns 0 at the end of the stream.
                int size = sr.Read(buffer, 0, 256);
                while (size > 0)
                {
                    text = text + new string(buffer, 0, size);
                    size = sr.Read(buffer, 0, 256);
                }
            }
            catch (Exception e)
            {
                text = "<html><body>\r\n" + e.ToString() + "\r\nEroare de transmisie</body></html>";
            }
            finally
            {
                // Closing the response frees the connection on both the success path and the error
                // path.
                if (response != null)
                {
                    response.Close();
                }
            }
            return text;
        }//postPage

        /// <summary>
        /// Ray-casting test of whether punct lies inside the polygon given by the vertex arrays: it
        /// counts the edges crossed by a ray from the point toward increasing x. Edges join
        /// consecutive vertices only, so the outline is closed only when the last vertex repeats
        /// the first. Any exception, such as one raised by null arrays, gives -1.
        /// </summary>
        internal int pvsp(double[] punct, double[] xpoligon, double[] ypoligon)
        {
            // -1 eroare
            // 1 in
            // 2 out
            try
            {
                int noriz_inter = 0;
                for (int i = 1; i < xpoligon.Length; i++)
                {

                    double x1, x2, y1, y2;
                    x1 = xpoligon[i - 1] - punct[0];
                    y1 = ypoligon[i - 1] - punct[1];
                    // A vertex exactly level with the point is nudged up by 1e-10, so y1*y2 is
                    // never zero and the vertex counts as lying just above the ray.
                    if (y1 == 0)
                        y1 += Math.Pow(10, -10);
                    x2 = xpoligon[i] - punct[0];
                    y2 = ypoligon[i] - punct[1];
                    if (y2 == 0)
                        y2 += Math.Pow(10, -10);
                    // An edge counts when its ends lie on opposite sides of the ray and it meets
                    // the ray right of the point: either both ends are right of it, or the
                    // crossing x, x1 - y1*(x2-x1)/(y2-y1), is positive. Example: for point (0,0)
                    // and square (-1,-1),(1,-1),(1,1),(-1,1),(-1,-1), only the edge at x=1 counts;
                    // the odd total gives 1.
                    if (y1 * y2 < 0 && (x1 >= 0 && x2 >= 0 || (x1 * x2 < 0 && (x1 - y1 * (x2 - x1) / (y2 - y1) > 0))))
                        noriz_inter++;
                }
                if (noriz_inter % 2 == 0)
                    return 2;
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

		/// <summary>
		/// Builds newline-separated records of columns 0, 1, 7 and 8, tab-separated, for the chosen
		/// mode, then writes and shows the map page. An empty result shows nothing and gives no
		/// message.
		/// </summary>
		private void xpButton1_Click(object sender, System.EventArgs e)
		{
			string data="";
			double[] x=null;
			double[] y=null;

			if(selected.Checked)
			{
				if(parinte.lstPuncte.SelectedItems.Count<1)
				{
					MessageBox.Show("You have no item selected");
					return;
				}
				// Only the first selected row is used, even when several rows are selected.
				data=parinte.lstPuncte.SelectedItems[0].SubItems[0].Text+"\t"+parinte.lstPuncte.SelectedItems[0].SubItems[1].Text+"\t"+parinte.lstPuncte.SelectedItems[0].SubItems[7].Text+"\t"+parinte.lstPuncte.SelectedItems[0].SubItems[8].Text;
			}
			else if(all.Checked)
			{
				for(int h=0;h<parinte.lstPuncte.Items.Count;h++)
					data+="\n"+parinte.lstPuncte.Items[h].SubItems[0].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[1].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[7].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[8].Text;					
			}
			else if(type.Checked)
			{
				if(tipuri.SelectedIndex<0)
				{
					MessageBox.Show("Nu aveti nici un tip de punct selectat!");
					return;
				}
				// The type match compares column 6 with the combo text, ignoring case.
				for(int h=0;h<parinte.lstPuncte.Items.Count;h++)
					if(parinte.lstPuncte.Items[h].SubItems[6].Text.ToLower()==tipuri.Text.ToLower())
						data+="\n"+parinte.lstPuncte.Items[h].SubItems[0].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[1].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[7].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[8].Text;					
			}
			else if(cbx_zona.Checked)
			{
				if(zone.SelectedIndex<0)
				{
					MessageBox.Show("Nu aveti nici harta selectata!");
					return;
				}
				int ret=-1;
				// The zone outline is the first line of goog/geof/<zone>.txt: vertices are split
				// by '#', each written as first~second.
				if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+zone.Text+".txt"))
				{
					System.IO.StreamReader sr2 = System.IO.File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+zone.Text+".txt");
					string st_gmap=sr2.ReadLine();
					sr2.Close();					
					string[] pts=st_gmap.Split('#');
					x=new double[pts.Length];
					y=new double[pts.Length];
					for(int h=0;h<pts.Length;h++)
					{
						// The files keep '.' decimals, so these parses use the invariant culture,
						// as the marker coordinates below do.
						x[h]=double.Parse(pts[h].Split('~')[0], CultureInfo.InvariantCulture);
						y[h]=double.Parse(pts[h].Split('~')[1], CultureInfo.InvariantCulture);						
					}
				}
				for(int h=0;h<parinte.lstPuncte.Items.Count;h++)
				{
                    double[] punct = new double[2];
					// Column 7 is paired with the outline's first values and column 8 with its
					// second, and the page writes both first values as latitude. A non-numeric
					// coordinate here throws out of the handler.
					punct[0]=double.Parse(parinte.lstPuncte.Items[h].SubItems[7].Text, CultureInfo.InvariantCulture);
					punct[1]=double.Parse(parinte.lstPuncte.Items[h].SubItems[8].Text, CultureInfo.InvariantCulture);


					ret=pvsp(punct,x,y);
					// A point is listed only when it is inside (1). If no zone file exists, x and y
					// stay null, every call returns -1 and no point is listed.
					if(ret==1)					
						data+="\n"+parinte.lstPuncte.Items[h].SubItems[0].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[1].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[7].Text+"\t"+parinte.lstPuncte.Items[h].SubItems[8].Text;					
				}
			}
			else
			{
				MessageBox.Show("Nu ati bifat nici un tip de vizualizare");
				return;
			}
			if(data.Length>0)
			{
				// Trimming the outer newlines lets the single-row record, which has no leading
				// newline, split the same way as the others.
				string[] pts=data.Trim('\n').Split('\n');
				string[] spl=null;
				// generez codul html
				System.IO.StreamWriter sw=System.IO.File.CreateText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"temp"+Path.DirectorySeparatorChar+"viewp.html");
				try
				{
					// The fixed center and zoom are replaced by fitBounds at the end, which frames
					// every marker and outline vertex added to latlngbounds.
					sw.Write("<html>\n<head>\n<title></title>\n" +
						"<link href='http://code.google.com/apis/maps/documentation/javascript/examples/default.css' rel='stylesheet' type='text/css'/>\n" +
						"<script type='text/javascript' src='http://maps.google.com/maps/api/js?sensor=false'></script>\n" +
						"<script>\nvar allpoints = [];\nvar polygon=new google.maps.Polygon();\nfunction initialize()\n{\n" +
						"\tvar myLatlng = new google.maps.LatLng(-25.363882,131.044922);\n" +
						"\tvar mapOptions = {zoom: 4,center: myLatlng}\n" +
						"\tvar map = new google.maps.Map(document.getElementById('map-canvas'), mapOptions);\n" +
						"\tvar latlngbounds = new google.maps.LatLngBounds();\n");
					sw.Flush();
					for(int h=0;h<pts.Length;h++)
					{
						spl=pts[h].Split('\t');
						double lat, lng;
						// Rows without exactly four fields, or with coordinates that do not parse,
						// are left off the map. Using h in the variable names keeps each marker's
						// names unique.
						if(spl.Length==4
							&& double.TryParse(spl[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
							&& double.TryParse(spl[3].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lng))
						{
							// Coordinates are written in round-trip format with the invariant
							// culture. The title is column 0, a semicolon and column 1, escaped
							// for a single-quoted JavaScript string.
							sw.Write("\tvar myLatlng"+h+" = new google.maps.LatLng("+lat.ToString("R", CultureInfo.InvariantCulture)+","+lng.ToString("R", CultureInfo.InvariantCulture)+");\n"+
								"\tvar marker"+h+" = new google.maps.Marker({position: myLatlng"+h+",map: map,title: '"+HttpUtility.JavaScriptStringEncode(spl[0]+";"+spl[1])+"'});\n"+
								"\tlatlngbounds.extend(myLatlng"+h+");\n");
							sw.Flush();
						}
					}
					if(cbx_zona.Checked)
					{
						// Zone mode reaches this point only when some point tested inside, which
						// needs the outline file to have been read, so x is set.
						for(int n=0;n<x.Length;n++)
						{
							// Outline vertices are written with the invariant culture, so a comma
							// decimal separator never splits a value into extra LatLng arguments.
							sw.Write("\n\tallpoints.push(new google.maps.LatLng("+x[n].ToString(CultureInfo.InvariantCulture)+","+y[n].ToString(CultureInfo.InvariantCulture)+"));\n"+
								"\tlatlngbounds.extend(new google.maps.LatLng("+x[n].ToString(CultureInfo.InvariantCulture)+","+y[n].ToString(CultureInfo.InvariantCulture)+"));\n");
							sw.Flush();
						}
						sw.Write("\n\tpolygon = new google.maps.Polygon({path: allpoints, strokeColor: '#0000ff', strokeOpacity: 0.5, strokeWeight: 3, fillColor: '#00FF00', fillOpacity: 0.35 });\n" +
							"\tpolygon.setMap(map);\n");
						sw.Flush();
					}
					sw.Write("\tmap.fitBounds(latlngbounds);\n}\n</script>\n</head>\n" +
						"<body onload='initialize()'>\n<div id='map-canvas'></div>\n</body>\n</html>");
					sw.Close();
				}
				finally 
				{ 
					if (sw != null) sw.Dispose(); 
				}				
				// The page is shown in a modal route.coordonate dialog that takes the file path as
				// its third argument.
				route.coordonate frm=new route.coordonate(null,null,Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"temp"+Path.DirectorySeparatorChar+"viewp.html");
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// The four radio buttons share panel1, so only one can be checked; the type list is
		/// visible only while its mode is active.
		/// </summary>
		private void type_CheckedChanged(object sender, System.EventArgs e)
		{
			if(type.Checked)
				tipuri.Visible=true;
			else
				tipuri.Visible=false;
		}

		/// <summary>
		/// Wired to cbx_zona; the zone list is visible only while zone mode is checked.
		/// </summary>
		private void map_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cbx_zona.Checked)
				zone.Visible=true;
			else
				zone.Visible=false;
		}

	}
}
