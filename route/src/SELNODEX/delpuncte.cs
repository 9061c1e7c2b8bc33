/*
 * A dialog that deletes GPS points on a server and then removes the same rows from the list shown
 * in its owner form, either by the selected row, all rows, a point type or a map zone. While it is
 * being built, it rewrites its own captions from text files in the config folder. The Delete
 * handler uses parinte1 if it is set, or else parinte2. It builds a form-encoded payload, sends it
 * through postPage and checks the reply with eroare. Only then does it change the owner's
 * lstPuncte. Zone deletion reads a polygon from a file and tests each row's coordinates with pvsp,
 * posting one request for each point that lies inside.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Joaqs.UI;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Globalization;

namespace SELNODEX
{
	/// <summary>
	/// When both owners are passed, the Delete handler acts only on parinte1, because its branch is
	/// checked first and parinte2 is reached only through else.
	/// </summary>
	public class delpuncte : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		internal Joaqs.UI.XpButton xpButton1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The four radio buttons pick the deletion mode that xpButton1_Click reads. selected
		/// starts checked, so the dialog opens in single-row mode.
		/// </summary>
		internal Joaqs.UI.XpRadioButton selected;
		internal Joaqs.UI.XpRadioButton all;
		internal Joaqs.UI.XpRadioButton type;
		/// <summary>
		/// tipuri is visible only while type is checked, and zone only while cbx_zona is checked.
		/// Their Text and SelectedIndex drive the type and zone deletions.
		/// </summary>
		internal Joaqs.UI.XpComboBox tipuri;
		internal Joaqs.UI.XpRadioButton cbx_zona;
		internal Joaqs.UI.XpComboBox zone;
		/// <summary>
		/// From its owner, the handler reads lstPuncte, parinte.server, id_firma and id_user.
		/// </summary>
		private route.puncte parinte1=null;
		private route.puncte_speciale parinte2=null;
        /// <summary>
        /// limbaj holds the current language name, and index_limbaj its column number from
        /// limbaje.txt. The index stays 0 for romana or for a name that isn't listed, and 0 means
        /// no translation is applied.
        /// </summary>
        internal string limbaj = "romana";
        internal int index_limbaj = 0;
		public delpuncte(route.puncte parinte1,route.puncte_speciale parinte2)
		{
			InitializeComponent();
            // The translation must run after InitializeComponent, because it rewrites the captions
            // of controls that have to exist already.
            setlanguage(0, "", "");
			this.parinte1=parinte1;
			this.parinte2=parinte2;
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
            this.selected = new Joaqs.UI.XpRadioButton();
            this.all = new Joaqs.UI.XpRadioButton();
            this.type = new Joaqs.UI.XpRadioButton();
            this.cbx_zona = new Joaqs.UI.XpRadioButton();
            this.xpButton1 = new Joaqs.UI.XpButton();
            this.tipuri = new Joaqs.UI.XpComboBox();
            this.zone = new Joaqs.UI.XpComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.selected);
            this.panel1.Controls.Add(this.all);
            this.panel1.Controls.Add(this.type);
            this.panel1.Controls.Add(this.cbx_zona);
            this.panel1.Location = new System.Drawing.Point(6, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 98);
            this.panel1.TabIndex = 0;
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
            // all
            // 
            this.all.Location = new System.Drawing.Point(4, 26);
            this.all.Name = "all";
            this.all.Size = new System.Drawing.Size(98, 24);
            this.all.TabIndex = 0;
            this.all.Text = "All";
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
            // cbx_zona
            // 
            this.cbx_zona.Location = new System.Drawing.Point(4, 74);
            this.cbx_zona.Name = "cbx_zona";
            this.cbx_zona.Size = new System.Drawing.Size(98, 24);
            this.cbx_zona.TabIndex = 0;
            this.cbx_zona.Text = "Zona";
            this.cbx_zona.CheckedChanged += new System.EventHandler(this.map_CheckedChanged);
            // 
            // xpButton1
            // 
            this.xpButton1.Location = new System.Drawing.Point(98, 126);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(97, 24);
            this.xpButton1.TabIndex = 2;
            this.xpButton1.Text = "Delete";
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
            // delpuncte
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 151);
            this.Controls.Add(this.tipuri);
            this.Controls.Add(this.xpButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zone);
            this.Name = "delpuncte";
            this.Text = "delpuncte";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the caption oldt with newt on ctrl and on every control below it, recursing
		/// through child controls. It also reaches menu strip items and list view column headers,
		/// whose controls it recognises by their lowercased type name. Matching is exact and
		/// case-sensitive.
		/// </summary>
		public void ProcessControls(Control ctrl,string oldt,string newt)
		{
			if(ctrl.Text==oldt) ctrl.Text=newt;
			
			foreach (Control x in ctrl.Controls)
			{
				if(x.Text==oldt) x.Text=newt;
				if(x.GetType().ToString().ToLower().IndexOf("menustrip")>=0)
				{
					SetToolStripItems(((MenuStrip)x).Items, oldt, newt);
				}
				if(x.GetType().ToString().ToLower().IndexOf("listview")>=0)
				{
					foreach(ColumnHeader colh in ((ListView)x).Columns)
					{
						if(colh.Text==oldt) colh.Text=newt;
					}
				}
				ProcessControls(x,oldt,newt);
			}
		}

		/// <summary>
		/// Walks a menu tree depth-first and renames each ToolStripMenuItem whose Text equals oldt.
		/// Items of other kinds, such as separators, are skipped along with anything under them. An
		/// exception is shown in a message box and not passed to the caller.
		/// </summary>
		private void SetToolStripItems(ToolStripItemCollection dropDownItems, string oldt, string newt)
		{
			try
			{
				foreach (object item in dropDownItems)
				{
					ToolStripMenuItem mi = item as ToolStripMenuItem;
					if (mi != null)
					{
						if (mi.Text==oldt) mi.Text=newt;
						if (mi.HasDropDownItems)
						{
							SetToolStripItems(mi.DropDownItems, oldt, newt);
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "SetToolStripItems", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		internal void setlanguage(int tip,string oldL,string newL)
	{
		if(tip==0)
		{
			if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"setari_curente.txt"))
			{
				StreamReader str=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"setari_curente.txt");
				string linie=null;
				while((linie=str.ReadLine())!=null)
				{
					// The line must start with Limbaj: and be at least 9 characters long. For
					// example, Limbaj:<TAB>english gives english after Substring(7) and trimming.
					if(linie.IndexOf("Limbaj:")==0 && linie.Length>8)
					{
						limbaj=linie.Substring(7).Trim().Trim('\t');
						if(limbaj!="romana")
						{
							if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"limbaje.txt"))
							{
								StreamReader str2=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"limbaje.txt");
								string linie2=null;
								string[] s=null;
								while((linie2=str2.ReadLine())!=null)
								{
									s=linie2.Split('\t');
									if(s.Length>1 && s[1]==limbaj) 
									{
										// A non-numeric first column makes int.Parse throw out of
										// setlanguage, and so out of the constructor.
										index_limbaj=int.Parse(s[0]);
										break;
									}
								}
								str2.Close();
							}
							// Requiring an index above 0 means a language listed with index 0 is
							// never applied in this branch.
							if(index_limbaj>0 && File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"meniu.txt"))
							{
								StreamReader str3=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"meniu.txt");
								string linie3=null;
								string[] s2=null;
								while((linie3=str3.ReadLine())!=null)
								{
									s2=linie3.Split('\t');
									// meniu.txt column 3 holds the Romanian text and column
									// index+3 the text in language index; a line with too few
									// columns is skipped.
									if(s2.Length>index_limbaj+3)
										ProcessControls(this,s2[3],s2[index_limbaj+3]);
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
			// When the two names are equal, nothing is read or changed.
			if(oldL!=newL)
			{
				if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"limbaje.txt"))
				{
					StreamReader str2=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"limbaje.txt");
					string linie2=null;
					string[] s=null;
					// A value of -1 marks a name not found in limbaje.txt. Both names must be
					// found, and in this branch index 0 is accepted.
					int oldIndex=-1,newIndex=-1;
					while((linie2=str2.ReadLine())!=null)
					{
						s=linie2.Split('\t');
						if(s.Length>1 && s[1]==oldL) 
						{
							oldIndex=int.Parse(s[0]);
						}
						else if(s.Length>1 && s[1]==newL) 
						{
							newIndex=int.Parse(s[0]);
						}
					}
					str2.Close();
					if(oldIndex>=0 && newIndex>=0 && File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"meniu.txt"))
					{
						StreamReader str3=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"config"+Path.DirectorySeparatorChar+"meniu.txt");
						string linie3=null;
						string[] s2=null;
						while((linie3=str3.ReadLine())!=null)
						{
							s2=linie3.Split('\t');
							// The row must contain both columns. For example, oldIndex 0 and
							// newIndex 2 map s2[3] to s2[5], which needs at least 6 columns.
							if(s2.Length>Math.Max(oldIndex,newIndex)+3)
								ProcessControls(this,s2[oldIndex+3],s2[newIndex+3]);
						}
						str3.Close();
					}
				}
			}
		}
		
	}

		/// <summary>
		/// Sends payload to url as an application/x-www-form-urlencoded POST and returns the whole
		/// reply body as a string. With a null payload, no body is written, ContentLength is 0 and
		/// Method is left at its default. Any failure comes back as a string rather than an
		/// exception.
		/// </summary>
		public string postPage(string url,string payload) 
		{
			WebResponse response=null;
			string tosend="";
			try 
			{
				WebRequest request = WebRequest.Create(url);
				request.ContentType="application/x-www-form-urlencoded";
				StringBuilder poststring=new StringBuilder();
				char[] reservedChars = new char[] { '?', '=', '&' };
				byte[] postdata=null;
				if(payload!=null) 
				{
					request.Method = "POST";
					int i=0;
					while(i<payload.Length) 
					{
						// The callers URL-encode their values, so '?', '=' and '&' only separate the
						// form fields. Each piece between them is decoded and encoded again, which
						// leaves an encoded value as it is.
						int index=payload.IndexOfAny(reservedChars,i);
						// No separator is left, so the rest of the payload is the last piece.
						if(index==-1) 
						{
							poststring.Append(HttpUtility.UrlEncode(HttpUtility.UrlDecode(payload.Substring(i,payload.Length-i))));
							break;
						}
						else 
						{
							poststring.Append(HttpUtility.UrlEncode(HttpUtility.UrlDecode(payload.Substring(i,index-i))));
							// The separator character itself is copied unencoded. For example,
							// cod=A%2fB stays cod=A%2fB, because A%2fB decodes to A/B and encodes
							// back to A%2fB.
							poststring.Append(payload.Substring(index,1));
							i=index+1;
						}
					}
					// ContentLength is taken from the UTF-8 byte count, not the character count,
					// so multibyte characters are counted correctly.
					postdata = Encoding.UTF8.GetBytes(poststring.ToString());
					request.ContentLength = postdata.Length;
					Stream st = request.GetRequestStream();
					st.Write(postdata, 0, postdata.Length);
					st.Close();
				}
				else 
				{
					request.ContentLength = 0;
				}
				response = request.GetResponse();
				Stream stream = response.GetResponseStream();
				// The reply is decoded as UTF-8, so diacritics come back intact.
				StreamReader reader = new StreamReader(stream ,Encoding.UTF8);
				// Reads the reply in chunks of 256 characters until Read returns 0 at the end of
				// the stream.
				char[]buffer = new char[256];
				int read = reader.Read(buffer,0,256);
				while(read > 0) 
				{
					tosend+=new string(buffer,0,read);
					read = reader.Read(buffer,0,256);
				}
			}
			catch(Exception e) 
			{
				// Errors are turned into an HTML-shaped string, so callers never see an exception;
				// eroare() tells it from the server's answer.
				tosend="<html><body>\r\n"+e.ToString()+"\r\nEroare de transmisie</body></html>";
			}
			finally 
			{
				// The response is closed on success and on failure alike. It stays null if the
				// failure came before GetResponse.
				if(response!=null)response.Close();
			}
			return tosend;
		}

		/// <summary>
		/// True, after telling the user, when postPage returned its error page: the server was not
		/// reached or refused the request, so it deleted nothing.
		/// </summary>
		private bool eroare(string raspuns)
		{
			// Matches the exact suffix that postPage's catch block appends. Any other reply,
			// including an empty one, counts as success.
			if(!raspuns.EndsWith("\r\nEroare de transmisie</body></html>")) return false;
			MessageBox.Show("Eroare de transmisie: the server did not delete the point(s)");
			return true;
		}

		/// <summary>
		/// Point-in-polygon test by ray casting. It counts the edges between consecutive vertices
		/// i-1 and i that cross the horizontal ray running from punct toward +x. The polygon is not
		/// closed by the code, so the closing edge counts only if the last vertex repeats the
		/// first. For example, the square (-1,-1),(1,-1),(1,1),(-1,1),(-1,-1) with punct (0,0) has
		/// one crossing, at x=1, so the result is 1.
		/// </summary>
		internal int pvsp(double[] punct,double[] xpoligon,double[] ypoligon)/*1-in poligon,2-afara din poligon,-1-eroare*/
		{
			try
			{
				int nr=0;
				for (int i = 1; i < xpoligon.Length; i++)
				{
					double v1x = xpoligon[i - 1] - punct[0]; 
					double v1y = ypoligon[i - 1] - punct[1];
					// A vertex lying exactly on the ray's line is nudged up by 1e-10. This counts
					// it as above the line, so a ray through a shared vertex crosses once and not
					// twice.
					if (v1y == 0)
						v1y += Math.Pow(10, -10); 
					double v2x = xpoligon[i] - punct[0]; 
					double v2y = ypoligon[i] - punct[1];
					if (v2y == 0)
						v2y += Math.Pow(10, -10);

					if ((v1y * v2y) < 0) //apartin ambele semiplanurilor
					{
						// An edge counts when both ends lie at or to the right of the point, or
						// when its ends straddle the point and the x where it meets the ray is
						// greater than 0 relative to the point. For example, the edge (-1,-1) to
						// (1,1) seen from (0,0) gives -1 - (-1)*2/2 = 0, so it is not counted.
						if ((v1x >= 0 && v2x >= 0) || ((v1x * v2x < 0) && ((v1x - v1y * (v2x - v1x) / (v2y - v1y)) > 0)))
							nr++;
					}



				}
				// An odd count means inside and returns 1, and an even count returns 2. Arrays
				// shorter than the indexes used throw, which returns -1.
				if (nr % 2 == 0) return 2; else return 1;
			}
			catch(Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Each mode posts to the server first and changes lstPuncte only once eroare finds no
		/// transmission failure. The single-row mode asks for no confirmation.
		/// </summary>
		private void xpButton1_Click(object sender, System.EventArgs e)
		{
			string response="";
			if(parinte1!=null)
			{
				if(this.selected.Checked==true)
				{
					if(parinte1.lstPuncte.SelectedItems.Count<1)
					{
						MessageBox.Show("You have no item selected");
						return;
					}
					else
					{
						// Columns 0, 1, 9 and 10 of the first selected row supply nume, cod, idf
						// and idu, each URL-encoded.
						response=postPage("http://"+parinte1.parinte.server+"/gps/delpuncte.php","nume="+HttpUtility.UrlEncode(parinte1.lstPuncte.SelectedItems[0].SubItems[0].Text)+"&cod="+HttpUtility.UrlEncode(parinte1.lstPuncte.SelectedItems[0].SubItems[1].Text)+"&idf="+HttpUtility.UrlEncode(parinte1.lstPuncte.SelectedItems[0].SubItems[9].Text)+"&idu="+HttpUtility.UrlEncode(parinte1.lstPuncte.SelectedItems[0].SubItems[10].Text));
						// The row is removed only once the server has answered; postPage returns
						// an error page instead of throwing.
						if(eroare(response)) return;
						// Only the first selected row is deleted, even when several are selected.
						parinte1.lstPuncte.Items.RemoveAt(parinte1.lstPuncte.SelectedIndices[0]);
						MessageBox.Show("The point was deleted");
					}
				}
				else if(this.all.Checked==true)
				{
					// Sends one request with toate=1. Here idf and idu come from the owner's
					// id_firma and id_user, not from row columns 9 and 10.
					if(MessageBox.Show("You really want to delete all points?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The local list is cleared only once the server has answered.
						response=postPage("http://"+parinte1.parinte.server+"/gps/delpuncte.php","toate=1&idf="+parinte1.id_firma+"&idu="+parinte1.id_user);
						if(eroare(response)) return;
						parinte1.lstPuncte.Items.Clear();
						MessageBox.Show("All points was deleted");
					}
				}
				else if(this.type.Checked==true)
				{
					if(this.tipuri.SelectedIndex<0)
					{
						MessageBox.Show("Nu aveti nici un tip de punct selectat!");
						return;
					}
					if(MessageBox.Show("You really want to delete all points of "+this.tipuri.Text+" type?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The type is sent lowercased. Local rows are then matched on column 6,
						// with both sides lowercased.
						response=postPage("http://"+parinte1.parinte.server+"/gps/delpuncte.php","tip="+HttpUtility.UrlEncode(this.tipuri.Text.ToLower())+"&idf="+parinte1.id_firma+"&idu="+parinte1.id_user);
						if(eroare(response)) return;
						// Walking from the last index down means RemoveAt never shifts a row that
						// has not been visited yet.
						for(int i=parinte1.lstPuncte.Items.Count-1;i>=0;i--)
						{
							if(parinte1.lstPuncte.Items[i].SubItems[6].Text.ToLower()==this.tipuri.Text.ToLower()) parinte1.lstPuncte.Items.RemoveAt(i);
						}
						MessageBox.Show("All points of "+this.tipuri.Text+" type was deleted");
					}
				}
				else if(this.cbx_zona.Checked==true)
				{
					if(this.zone.SelectedIndex<0)
					{
						MessageBox.Show("Nu aveti nici harta selectata!");
						return;
					}
					if(MessageBox.Show("You really want to delete all points from "+this.zone.Text+" area?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						double[] xpoligon=null;
						double[] ypoligon=null;
						int ss=-1;
						// The zone outline is read from goog/geof/<zone name>.txt under the
						// current directory.
						if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+this.zone.Text+".txt"))
						{
							StreamReader fi=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+this.zone.Text+".txt");
							string l=fi.ReadLine();
							fi.Close();
							// The zone outline is the file's first line, vertices separated by '#'
							// and each written as x~y with '.' decimals, read in the invariant
							// culture.
							string[] sp=l.Split('#');
							xpoligon=new double[sp.Length];
							ypoligon=new double[sp.Length];
							for(int k=0;k<sp.Length;k++)
							{
								// A vertex without '~', or a number that won't parse, throws out
								// of the handler before any point is deleted.
								xpoligon[k]=double.Parse(sp[k].Split('~')[0], CultureInfo.InvariantCulture);
								ypoligon[k]=double.Parse(sp[k].Split('~')[1], CultureInfo.InvariantCulture);
							}
						}
						else
						{
							MessageBox.Show("Nu exista conturul zonei "+this.zone.Text+"!");
							return;
						}
						// Columns 7 and 8 of each row hold its x and y, parsed in the invariant
						// culture. The loop runs backwards so that RemoveAt stays safe.
						for(int i=parinte1.lstPuncte.Items.Count-1;i>=0;i--)
						{
							double[] pb=new double[2];
							pb[0]=double.Parse(parinte1.lstPuncte.Items[i].SubItems[7].Text, CultureInfo.InvariantCulture);
							pb[1]=double.Parse(parinte1.lstPuncte.Items[i].SubItems[8].Text, CultureInfo.InvariantCulture);
							ss=pvsp(pb,xpoligon,ypoligon);
							// Both an outside result (2) and an error result (-1) keep the row.
							if(ss==1)
							{
								// One request per point, so a large zone sends many posts; a
								// failed one stops there and keeps the rows not yet deleted.
								response=postPage("http://"+parinte1.parinte.server+"/gps/delpuncte.php","nume="+HttpUtility.UrlEncode(parinte1.lstPuncte.Items[i].SubItems[0].Text)+"&cod="+HttpUtility.UrlEncode(parinte1.lstPuncte.Items[i].SubItems[1].Text)+"&idf="+HttpUtility.UrlEncode(parinte1.lstPuncte.Items[i].SubItems[9].Text)+"&idu="+HttpUtility.UrlEncode(parinte1.lstPuncte.Items[i].SubItems[10].Text));
								if(eroare(response)) return;
								parinte1.lstPuncte.Items.RemoveAt(i);
							}
						}
						MessageBox.Show("All points from "+this.zone.Text+" type was deleted");
					}
				}
				else MessageBox.Show("Nu ati bifat nici un tip de stergere");
			}
			else if(parinte2!=null)
			{
				if(this.selected.Checked==true)
				{
					if(parinte2.lstPuncte.SelectedItems.Count<1)
					{
						MessageBox.Show("You have no item selected");
						return;
					}
					response=postPage("http://"+parinte2.parinte.server+"/gps/delpuncte_speciale.php","nume="+HttpUtility.UrlEncode(parinte2.lstPuncte.SelectedItems[0].SubItems[0].Text)+"&cod="+HttpUtility.UrlEncode(parinte2.lstPuncte.SelectedItems[0].SubItems[1].Text)+"&idf="+HttpUtility.UrlEncode(parinte2.lstPuncte.SelectedItems[0].SubItems[9].Text)+"&idu="+HttpUtility.UrlEncode(parinte2.lstPuncte.SelectedItems[0].SubItems[10].Text));
					if(eroare(response)) return;
					parinte2.lstPuncte.Items.RemoveAt(parinte2.lstPuncte.SelectedIndices[0]);
					MessageBox.Show("The point was deleted");
				}
				else if(this.all.Checked==true)
				{
					if(MessageBox.Show("You really want to delete all points?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						response=postPage("http://"+parinte2.parinte.server+"/gps/delpuncte_speciale.php","toate=1&idf="+parinte2.id_firma+"&idu="+parinte2.id_user);
						if(eroare(response)) return;
						parinte2.lstPuncte.Items.Clear();
						MessageBox.Show("All points was deleted");
					}
				}
				else if(this.type.Checked==true)
				{
					if(this.tipuri.SelectedIndex<0)
					{
						MessageBox.Show("Nu aveti nici un tip de punct selectat!");
						return;
					}
					if(MessageBox.Show("You really want to delete all points of "+this.tipuri.Text+" type?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						response=postPage("http://"+parinte2.parinte.server+"/gps/delpuncte_speciale.php","tip="+HttpUtility.UrlEncode(this.tipuri.Text.ToLower())+"&idf="+parinte2.id_firma+"&idu="+parinte2.id_user);
						if(eroare(response)) return;
						for(int i=parinte2.lstPuncte.Items.Count-1;i>=0;i--)
						{
							if(parinte2.lstPuncte.Items[i].SubItems[6].Text.ToLower()==this.tipuri.Text.ToLower()) parinte2.lstPuncte.Items.RemoveAt(i);
						}
						MessageBox.Show("All points of "+this.tipuri.Text+" type was deleted");
					}
				}
				else if(this.cbx_zona.Checked==true)
				{
					if(this.zone.SelectedIndex<0)
					{
						MessageBox.Show("Nu aveti nici harta selectata!");
						return;
					}
					if(MessageBox.Show("You really want to delete all points from "+this.zone.Text+" area?", 
						"My Application", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						double[] xpoligon=null;
						double[] ypoligon=null;
						int ss=-1;
						if(File.Exists(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+this.zone.Text+".txt"))
						{
							StreamReader fi=File.OpenText(Directory.GetCurrentDirectory()+Path.DirectorySeparatorChar+"goog"+Path.DirectorySeparatorChar+"geof"+Path.DirectorySeparatorChar+this.zone.Text+".txt");
							string l=fi.ReadLine();
							fi.Close();
							string[] sp=l.Split('#');
							xpoligon=new double[sp.Length];
							ypoligon=new double[sp.Length];
							for(int k=0;k<sp.Length;k++)
							{
								xpoligon[k]=double.Parse(sp[k].Split('~')[0], CultureInfo.InvariantCulture);
								ypoligon[k]=double.Parse(sp[k].Split('~')[1], CultureInfo.InvariantCulture);
							}
						}
						else
						{
							MessageBox.Show("Nu exista conturul zonei "+this.zone.Text+"!");
							return;
						}
						for(int i=parinte2.lstPuncte.Items.Count-1;i>=0;i--)
						{
							double[] pb=new double[2];
							pb[0]=double.Parse(parinte2.lstPuncte.Items[i].SubItems[7].Text, CultureInfo.InvariantCulture);
							pb[1]=double.Parse(parinte2.lstPuncte.Items[i].SubItems[8].Text, CultureInfo.InvariantCulture);
							ss=pvsp(pb,xpoligon,ypoligon);
							if(ss==1)
							{
								response=postPage("http://"+parinte2.parinte.server+"/gps/delpuncte_speciale.php","nume="+HttpUtility.UrlEncode(parinte2.lstPuncte.Items[i].SubItems[0].Text)+"&cod="+HttpUtility.UrlEncode(parinte2.lstPuncte.Items[i].SubItems[1].Text)+"&idf="+HttpUtility.UrlEncode(parinte2.lstPuncte.Items[i].SubItems[9].Text)+"&idu="+HttpUtility.UrlEncode(parinte2.lstPuncte.Items[i].SubItems[10].Text));
								if(eroare(response)) return;
								parinte2.lstPuncte.Items.RemoveAt(i);
							}
						}
						MessageBox.Show("All points from "+this.zone.Text+" type was deleted");
					}
				}
				else MessageBox.Show("Nu ati bifat nici un tip de stergere");
			}
		}

		/// <summary>
		/// CheckedChanged fires on both checking and unchecking, so picking another mode hides
		/// tipuri again.
		/// </summary>
		private void type_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.type.Checked==true) this.tipuri.Visible=true;
			else this.tipuri.Visible=false;
		}

		/// <summary>
		/// Shows zone only while cbx_zona is checked, and hides it when another mode is picked.
		/// </summary>
		private void map_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.cbx_zona.Checked==true) this.zone.Visible=true;
			else this.zone.Visible=false;
		}

	}
}
