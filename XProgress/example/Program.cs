/*
 * Builds a window with the progress bar and a track bar over the same 0 to 100 range.
 */
using System;
using System.Windows.Forms;
using XProgress;

namespace XProgressExample
{
	/// <summary>
	/// A window with an XProgressBar whose CurrentValue follows a track bar.
	/// </summary>
	class Program
	{
		[STAThread]
		static void Main()
		{
			Form form = new Form { Text = "XProgressBar", ClientSize = new System.Drawing.Size(330, 90) };
			XProgressBar bar = new XProgressBar { Location = new System.Drawing.Point(9, 10) };
			bar.TotalValue = 100;
			TrackBar track = new TrackBar { Location = new System.Drawing.Point(9, 45), Width = 312, Maximum = 100, TickFrequency = 10 };
			// Each track move copies its value across unscaled, which fits only because both
			// ranges end at 100.
			track.ValueChanged += (s, e) => bar.CurrentValue = track.Value;
			form.Controls.Add(bar);
			form.Controls.Add(track);
			Application.Run(form);
		}
	}
}
