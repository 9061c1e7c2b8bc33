/*
 * Lets the user assign vehicle runs to loading points by dragging rows from masini onto puncte,
 * then saves the result as a numbered template and a filtered import file. The constructor fills
 * masini with the distinct (vehicle, driver, run) triples from the parent's loading file and marks
 * in red those already used by a matching saved template. It then copies the parent's point names
 * into puncte. The mouse handlers share indm: mouse down sets it, the mouse-up handlers clear it,
 * and puncte_MouseMove uses it up. SAVE writes both files and passes the results back through the
 * parent's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace route
{
    public class sablon_rensanor : Form
    {

        private IContainer components = null;
        /// <summary>
        /// Owning form. Its fisier box names the loading file and its puncte list supplies the
        /// point names. SAVE writes back into its rute_active, temp_cbx_asoc, sel and fisier.
        /// </summary>
        internal incarcare parinte = null;
        /// <summary>
        /// Index in masini of the row picked up for dragging, or -1 when no drag is pending. Every
        /// mouse-up path and every drop attempt set it back to -1.
        /// </summary>
        internal int indm = -1;

        private Panel panel1;
        private Panel panel2;
        private Panel panel4;
        /// <summary>
        /// Source rows, one per distinct triple of fields 9, 1 and 5 of the loading file. Red rows
        /// are already used by a saved template and cannot be picked up.
        /// </summary>
        private ListView masini;
        private Splitter splitter1;
        private Panel panel3;
        /// <summary>
        /// Target rows, one per point of the parent. Columns 1 to 3 stay empty until a drop fills
        /// them, and column 3 can grow into a comma-separated list of runs.
        /// </summary>
        internal ListView puncte;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader7;
        private Joaqs.UI.XpButton xpButton1;
        private Joaqs.UI.XpButton xpButton2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places puncte on the left and masini on the right, with a splitter between them and a
        /// bottom bar holding DEL and SAVE. It also wires the drag handlers, so it must run before
        /// the constructor fills either list.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.masini = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.splitter1 = new Splitter();
            this.panel3 = new Panel();
            this.puncte = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.xpButton1 = new Joaqs.UI.XpButton();
            this.xpButton2 = new Joaqs.UI.XpButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xpButton2);
            this.panel1.Controls.Add(this.xpButton1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 546);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1217, 30);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1217, 546);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.masini);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(665, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(552, 546);
            this.panel4.TabIndex = 2;
            // 
            // masini
            // 
            this.masini.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            this.masini.Dock = DockStyle.Fill;
            this.masini.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.masini.FullRowSelect = true;
            this.masini.Location = new Point(0, 0);
            this.masini.Name = "masini";
            this.masini.Size = new Size(552, 546);
            this.masini.TabIndex = 0;
            this.masini.UseCompatibleStateImageBehavior = false;
            this.masini.View = View.Details;
            this.masini.MouseDown += new MouseEventHandler(this.masini_MouseDown);
            this.masini.MouseUp += new MouseEventHandler(this.masini_MouseUp);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Masina";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Sofer";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Cursa";
            this.columnHeader6.Width = 120;
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(663, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(2, 546);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.puncte);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(663, 546);
            this.panel3.TabIndex = 0;
            // 
            // puncte
            // 
            this.puncte.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader7});
            this.puncte.Dock = DockStyle.Fill;
            this.puncte.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.puncte.FullRowSelect = true;
            this.puncte.GridLines = true;
            this.puncte.HideSelection = false;
            this.puncte.Location = new Point(0, 0);
            this.puncte.MultiSelect = false;
            this.puncte.Name = "puncte";
            this.puncte.Size = new Size(663, 546);
            this.puncte.TabIndex = 0;
            this.puncte.UseCompatibleStateImageBehavior = false;
            this.puncte.View = View.Details;
            this.puncte.MouseMove += new MouseEventHandler(this.puncte_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Punct de incarcare";
            this.columnHeader1.Width = 146;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ruta";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Masina";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Curse";
            this.columnHeader7.Width = 178;
            // 
            // xpButton1
            // 
            this.xpButton1.Location = new Point(603, 5);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new Size(63, 21);
            this.xpButton1.TabIndex = 0;
            this.xpButton1.Text = "SAVE";
            this.xpButton1.UseVisualStyleBackColor = true;
            this.xpButton1.Click += new EventHandler(this.xpButton1_Click);
            // 
            // xpButton2
            // 
            this.xpButton2.Location = new Point(339, 5);
            this.xpButton2.Name = "xpButton2";
            this.xpButton2.Size = new Size(33, 21);
            this.xpButton2.TabIndex = 1;
            this.xpButton2.Text = "DEL";
            this.xpButton2.UseVisualStyleBackColor = true;
            this.xpButton2.Click += new EventHandler(this.xpButton2_Click);
            // 
            // sablon_rensanor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1217, 576);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "sablon_rensanor";
            this.Text = "sablon_rensanor";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
       
        public sablon_rensanor(incarcare parinte)
        {
            
            InitializeComponent();
            this.parinte = parinte;
            // Each line of the loading file is split on ';'. Lines with fewer than ten fields are
            // skipped, because field 9 is read.
            StreamReader fr = File.OpenText(this.parinte.fisier.Text);
            string s = null;
            bool exist = true;
            string[] sel;
            int i = 0;
            while ((s=fr.ReadLine()) != null)
                {
               
                sel=s.Split(';');
                if (sel.Length > 9)
                {
                    exist = true;
                    // Searches the rows already added for the same triple. exist is inverted here
                    // and ends false on a match, so each triple is added only once however many
                    // lines repeat it.
                    for (i = 0; i < this.masini.Items.Count; i++)
                        if (this.masini.Items[i].SubItems[0].Text == sel[9] && this.masini.Items[i].SubItems[1].Text == sel[1] && this.masini.Items[i].SubItems[2].Text == sel[5])
                        {
                            exist = false;
                            break;
                        }
                    if (exist)
                    {
                         this.masini.Items.Add(new ListViewItem(new string[] { sel[9],sel[1],sel[5]}));
                    }
                }
            }
                fr.Close();
            string[] dn, df;
            // Only templates of the form sablon_rensanor_<date>_<n>.txt whose date equals the part
            // after the first '_' of the loading file name are read. For example,
            // incarcare_20240105.txt matches sablon_rensanor_20240105_2.txt.
            foreach (string fisier in Directory.EnumerateFiles(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "template"+Path.DirectorySeparatorChar+"pickup"))
            {
                // dn is the loading file name split on '_'. Its second part, with .txt removed, is
                // compared with the third part of each template name.
                dn = this.parinte.fisier.Text.Substring(this.parinte.fisier.Text.LastIndexOf(Path.DirectorySeparatorChar) + 1).Split('_');
                df = fisier.Substring(fisier.LastIndexOf(Path.DirectorySeparatorChar) + 1).Split('_');
                // df must have exactly four parts, so template names with an extra '_' are
                // ignored.
                if (dn.Length > 1 && df.Length == 4 && dn[1].Replace(".txt", "") == df[2] && df[0] == "sablon" && df[1] == "rensanor")
                {
                    fr = File.OpenText(fisier);
                    i = 0;
                    int y;
                    string[] x;
                    string sx=null;
                    while ((sx= fr.ReadLine()) != null)
                    {

                        // Template lines are tab-separated in the layout SAVE writes: point, row
                        // number, column 1, vehicle, comma-separated runs. x[4] is split so each
                        // run is matched on its own.
                        x = sx.Split('\t');
                        sel = x[4].Split(',');
                        for (y = 0; y < sel.Length; y++)
                        {
                            // A row turns red when its run, second column and vehicle all match.
                            // Rows already red are skipped, so each listed run marks at most one
                            // row.
                            for (i = 0; i < this.masini.Items.Count; i++)
                                if (this.masini.Items[i].ForeColor != Color.Red  && sel[y] == this.masini.Items[i].SubItems[2].Text && x[2] == this.masini.Items[i].SubItems[1].Text && x[3] == this.masini.Items[i].SubItems[0].Text)
                                {
                                    this.masini.Items[i].ForeColor = Color.Red; // masina e deja folosita
                                    break;
                                 }

                        }
                    }
                    fr.Close();
                }

            }
            // Only the point name is copied. The other three columns start empty, and SAVE and
            // puncte_MouseMove treat empty as unassigned.
            for (i = 0; i < this.parinte.puncte.Items.Count; i++) // adaug toate punctele
            {
                this.puncte.Items.Add(new ListViewItem(new string[] { this.parinte.puncte.Items[i].SubItems[0].Text,"","","" }));
            }
            // Every control resets indm on mouse up, so a press that ends anywhere else drops the
            // pending drag; masini keeps it when released over puncte, as it holds the mouse there.
            this.MouseUp += new MouseEventHandler(globalMouseUp);
            // Attaches the handler recursively to every nested control, so a release over a panel,
            // list or button also cancels the drag.
            addev(this);
        }

        /// <summary>
        /// Walks the control tree depth-first and attaches globalMouseUp to each child. Controls
        /// added after the constructor runs are not covered.
        /// </summary>
        private void addev(Control c)
        {
            foreach(Control co in c.Controls)
            {
                co.MouseUp += new MouseEventHandler(globalMouseUp);
                addev(co);
            }
        }

        private void globalMouseUp(object sender, MouseEventArgs e)
        {
            // masini is excluded because its own handler decides, from the release position,
            // whether the drag survives.
            if (sender != this.masini) indm = -1;
        }

        // eliberez masina care tocmai a fost terminata de folosit, afara de cazul cand e lasata peste puncte
        private void masini_MouseUp(object sender, MouseEventArgs e)
        {
            // e.Location is relative to masini, so both the release point and the puncte client
            // area are converted to screen coordinates before the test.
            if (!this.puncte.RectangleToScreen(this.puncte.ClientRectangle).Contains(this.masini.PointToScreen(e.Location)))
                indm = -1;

        }

        private void puncte_MouseMove(object sender, MouseEventArgs e)
        {
            // The drop is applied on the first move over puncte with no button held, that is,
            // after the button was released.
            if (indm >= 0  )
            {
                if (e.Button == MouseButtons.None)
                {
                    try
                    {
                        // Over empty space GetItemAt returns null, which throws here and lands in
                        // the empty catch. indm is still reset below.
                        int indp = this.puncte.GetItemAt(e.X, e.Y).Index;
                        if (indp >= 0)
                        {
                            // A pair of second column and vehicle may belong to only one point. If
                            // another row already holds it, the drop is refused with a message and
                            // the drag is cancelled.
                            for (int i = 0; i < this.puncte.Items.Count; i++)
                            {
                                if (i == indp) continue;


                                if (this.puncte.Items[i].SubItems[1].Text == this.masini.Items[indm].SubItems[1].Text &&
                                     this.puncte.Items[i].SubItems[2].Text == this.masini.Items[indm].SubItems[0].Text
                                   )
                                {
                                    MessageBox.Show("Perechea (masina,sofer)=(" + this.masini.Items[indm].SubItems[0].Text + "," + this.masini.Items[indm].SubItems[1].Text + ") e deja asociata punctului "+this.puncte.Items[i].SubItems[0].Text);
                                    indm = -1;
                                    return;
                                }
                            }
                                // An assigned row only accepts its own pair, and adds the run if
                                // it is not yet listed. For example, dropping runs 12 then 15
                                // gives 12,15, and dropping 12 again changes nothing. A different
                                // pair dropped on an assigned row is ignored without a message.
                                if (this.puncte.Items[indp].SubItems[1].Text.Length > 0)
                                {
                                    if (this.puncte.Items[indp].SubItems[1].Text == this.masini.Items[indm].SubItems[1].Text &&
                                        this.puncte.Items[indp].SubItems[2].Text == this.masini.Items[indm].SubItems[0].Text
                                       )
                                    {
                                        if (Array.IndexOf(this.puncte.Items[indp].SubItems[3].Text.Split(','), this.masini.Items[indm].SubItems[2].Text) < 0)
                                            this.puncte.Items[indp].SubItems[3].Text += "," + this.masini.Items[indm].SubItems[2].Text;
                                    }
                                }
                                else
                                {
                                    this.puncte.Items[indp].SubItems[1].Text = this.masini.Items[indm].SubItems[1].Text; // zona
                                    this.puncte.Items[indp].SubItems[2].Text = this.masini.Items[indm].SubItems[0].Text; // masina
                                    this.puncte.Items[indp].SubItems[3].Text = this.masini.Items[indm].SubItems[2].Text; // traseul
                                }
                            }
                    }
                    catch
                    {
                    }
                    // Reset after every attempt, whether it succeeded or not, so one drag fills at
                    // most one row.
                    indm = -1;
                }
            }
        }

        private void masini_MouseDown(object sender, MouseEventArgs e)
        {
            try {
                // Clicking empty space throws on the null item and clears indm through the catch.
                // Red rows also clear it, so used runs cannot be dragged.
                int indmn = this.masini.GetItemAt(e.X, e.Y).Index;
                if(indmn >=0 && this.masini.Items[indmn].ForeColor != Color.Red)
                    indm = indmn;
                else indm =-1;
            }
            catch
            {
                indm = -1;
            }
        }

        /// <summary>
        /// Needs at least one assigned point. It picks the next free template number for today,
        /// writes the template, refreshes the parent, and writes a filtered copy of the loading
        /// file for import.
        /// </summary>
        private void xpButton1_Click(object sender, EventArgs e)
        {
            bool exists = true;
            int i ;
            for(i=0;i<this.puncte.Items.Count;i++)
                if(this.puncte.Items[i].SubItems[1].Text.Length >0)
            {
             exists =false; break;
            } 
            if(exists)
            {
                MessageBox.Show("Nu ati definit nici o incarcare in plus fata de cele deja existente!");
                return;
            }                
            
            // sd is today's date as returned by DateToStringMySQL with the dashes removed. It
            // becomes the third part of the new template name.
            string sd = parinte.parinte.parinte.DateToStringMySQL(DateTime.Now).Replace("-", "");

            string strfcrt = "";
            string[] filen = null;
            int nr_sablon=0;
            // Any four-part name whose third part equals sd counts, whatever its prefix. Names
            // whose fourth part does not parse as a number are skipped by the catch. With _1 and
            // _3 present, nr_sablon ends at 3 and the new file is _4; with none, it is _1.
            foreach (string s in Directory.EnumerateFiles(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "template" + Path.DirectorySeparatorChar + "pickup"))
            {
                strfcrt = s.Substring(s.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                filen = strfcrt.Split('_');
                if (filen.Length == 4)
                    try
                    {
                        if (filen[2] == sd)
                        {
                            nr_sablon = Math.Max(nr_sablon, int.Parse(filen[3].Replace(".txt", "")));
                        }
                    }
                    catch
                    {
                    }
            }
           
            // adaug in lista


            this.parinte.rute_active.Items.Clear();
            
            // rute_active was cleared just above, so after the loop it lists only this template's
            // points.
            StreamWriter fisier = File.CreateText(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "template" + Path.DirectorySeparatorChar + "pickup" + Path.DirectorySeparatorChar + "sablon_rensanor_" + sd + "_" + (nr_sablon + 1) + ".txt");
            try
            {

                for (i = 0; i < this.puncte.Items.Count; i++)
                    if (this.puncte.Items[i].SubItems[1].Text.Length > 0)
                    {
                        // Only assigned rows are written. The second field is the 1-based row
                        // position in puncte, so gaps left by unassigned rows stay in the
                        // numbering. This is the layout the constructor reads back through x[2],
                        // x[3] and x[4].
                        fisier.WriteLine(
                            this.puncte.Items[i].SubItems[0].Text + 
                            "\t" + 
                            (i + 1).ToString()+
                            "\t" + 
                            this.puncte.Items[i].SubItems[1].Text + 
                            "\t" + 
                            this.puncte.Items[i].SubItems[2].Text + 
                            "\t" + 
                            this.puncte.Items[i].SubItems[3].Text);

                        fisier.Flush();
                        // The same row is also added to rute_active, with an empty fifth column.
                        this.parinte.rute_active.Items.Add(new ListViewItem(new string[] { this.puncte.Items[i].SubItems[0].Text, (i + 1).ToString(), this.puncte.Items[i].SubItems[1].Text, this.puncte.Items[i].SubItems[2].Text, "" }));
                    }
                fisier.Close();
            }
            finally
            {
                if (fisier != null)
                    fisier.Dispose();
            }
            // adaug in combo
            this.parinte.temp_cbx_asoc.Items.Add("sablon_rensanor_" + sd + "_" + (nr_sablon + 1));

            //  setez ce am adaugat
            this.parinte.temp_cbx_asoc.Text = "sablon_rensanor_" + sd + "_" + (nr_sablon + 1);
            // Locks the combo on the new template name so it cannot be changed after saving.
            this.parinte.temp_cbx_asoc.Enabled = false;
            this.parinte.sel.Text = "ALT";
            
            // generez fisierul txt necesar pt importul propriu zis
            string filetxt = this.parinte.fisier.Text;
            string incf = Path.GetFileName(filetxt);
            // The import file name comes from the loading file name, with _<n> added before .txt,
            // so it never equals the loading file. For example, incarcare_20240105.txt with
            // template 4 becomes incarcare_20240105_4.txt.
            string fn=filetxt.Replace(incf, Path.GetFileNameWithoutExtension(incf)+"_"+(nr_sablon+1)+".txt");
            StreamWriter sw = File.CreateText(fn);
            
            try
            {
                StreamReader sr = File.OpenText(filetxt);
                string s = null;
                
                string[] spl =null;
                string[] splm = null;
                bool gata = false;
                while((s= sr.ReadLine())!= null)
                {
                    spl = s.Split(';');
                    if (spl.Length <= 9)
                        continue;
                    // A loading-file line is kept when some assigned point has the same field 1 in
                    // column 1 and field 9 in column 2, and lists field 5 among its runs. gata
                    // stops the search at the first match, so each line is written at most once.
                    for (i=0;i<this.puncte.Items.Count;i++)
                    {
                        gata = false;
                        if (this.puncte.Items[i].SubItems[1].Text.Length > 0)
                        {
                            splm = this.puncte.Items[i].SubItems[3].Text.Split(',');
                            for (int j = 0; j < splm.Length; j++)
                            {
                                
                                if (spl[1]==this.puncte.Items[i].SubItems[1].Text && spl[9] == this.puncte.Items[i].SubItems[2].Text && spl[5] == splm[j])
                                {
                                    sw.WriteLine(s);
                                    sw.Flush();
                                    gata = true;
                                    break;
                                } 
                            }
                        }
                        if (gata)
                            break;
                    }
                }
                sr.Close();
                sw.Close();
            }
            finally
            {
                if (sw != null)
                    sw.Dispose();
            }

            // schimb fisierul cu cel temporar
            this.parinte.fisier.Text = fn;
            // The parent's fisier now names the filtered import file rather than the original
            // loading file.
            MessageBox.Show("Punctele de incarcare au fost definite.\r\nDati `click` pe butonul `Import` pentru inceperea incarcarii!");
            this.Close();
        }

        /// <summary>
        /// Clears column 1, vehicle and runs of the selected point, so drops and SAVE treat it as
        /// unassigned again. MultiSelect is off, so at most one row is affected.
        /// </summary>
        private void xpButton2_Click(object sender, EventArgs e)
        {
            if (this.puncte.SelectedItems.Count > 0)
            {
                this.puncte.SelectedItems[0].SubItems[1].Text = "";
                this.puncte.SelectedItems[0].SubItems[2].Text = "";
                this.puncte.SelectedItems[0].SubItems[3].Text = "";
            }
            else
                MessageBox.Show("Nu ati selectat nici un punct pentru a-i sterge asocierea!");
        }

    }
}
