using System;
using System.Windows.Forms;

namespace route
{
	static class Program
	{
		/// <summary>
		/// The main entry point: the program runs from its working folder, which holds config/,
		/// temp/, template/pickup/ and goog/geof/.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
}
