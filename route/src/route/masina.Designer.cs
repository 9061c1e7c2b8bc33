using System;
using System.Drawing;
using System.Windows.Forms;

namespace route
{
    /// <summary>
    /// Summary description for masina.
    /// </summary>
    public partial class masina : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lst_masini = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lst_masini
            // 
            this.lst_masini.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader1)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader2)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader3)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader14)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader12)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader13)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader4)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader5)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader6)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader7)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader8)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader9)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader10)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader11)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader15)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader16)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader17)),
            ((System.Windows.Forms.ColumnHeader)(this.columnHeader18))});
            this.lst_masini.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_masini.FullRowSelect = true;
            this.lst_masini.GridLines = true;
            this.lst_masini.HideSelection = false;
            this.lst_masini.Location = new System.Drawing.Point(0, 0);
            this.lst_masini.MultiSelect = false;
            this.lst_masini.Name = "lst_masini";
            this.lst_masini.Size = new System.Drawing.Size(1053, 504);
            this.lst_masini.TabIndex = 1;
            this.lst_masini.UseCompatibleStateImageBehavior = false;
            this.lst_masini.View = System.Windows.Forms.View.Details;
            this.lst_masini.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Masina";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Kg";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "m3";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Nr. loc.";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "sofer";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "cod";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "server";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "idf";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "idu";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "pkg";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "pdm3";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "ploc";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "cost";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "gradinc";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Consum";
            this.columnHeader15.Width = 80;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tmin/com";
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Vmin/com";
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Lmin/com";
            // 
            // masini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 504);
            this.Controls.Add(this.lst_masini);
            this.Name = "masini";
            this.Text = "masini";
            this.ResumeLayout(false);

        }
        #endregion

        

    }
}
