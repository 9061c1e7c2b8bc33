using System.Collections.Generic;
using System.Drawing;
using XProgress;
using Xunit;

namespace XProgress.Tests
{
	/// <summary>
	/// Renders the control with DrawToBitmap and reads the shapes off its pixels.
	/// </summary>
	public class XProgressBarTests
	{
		private static Bitmap Draw(XProgressBar bar)
		{
			Bitmap b = new Bitmap(bar.Width, bar.Height);
			bar.DrawToBitmap(b, new Rectangle(0, 0, bar.Width, bar.Height));
			return b;
		}

		private static bool Painted(Bitmap b, int x, int y)
		{
			return b.GetPixel(x, y).ToArgb() == Color.Green.ToArgb();
		}

		/// <summary>The painted runs across row y, as (start, width).</summary>
		private static List<int[]> Runs(Bitmap b, int y)
		{
			List<int[]> runs = new List<int[]>();
			for (int x = 1; x < b.Width - 1; x++)
			{
				if (!Painted(b, x, y)) continue;
				if (runs.Count > 0 && runs[runs.Count - 1][0] + runs[runs.Count - 1][1] == x) runs[runs.Count - 1][1]++;
				else runs.Add(new[] { x, 1 });
			}
			return runs;
		}

		[Fact]
		public void Bar_enlarges_the_shape_of_the_cell_that_the_value_selects_and_draws_the_percentage()
		{
			XProgressBar bar = new XProgressBar { DrawPercentage = false };
			bar.TotalValue = 100;
			bar.CurrentValue = 50;
			Bitmap b = Draw(bar);
			List<int[]> mid = Runs(b, 12), top = Runs(b, 6);
			Assert.Equal(10, mid.Count);
			// 312 / 10 = 31 pixel cells: 50 of 100 scales to 156, in the sixth cell (155 to 185).
			Assert.Equal(new[] { 163, 14 }, top[0]);
			Assert.Single(top);
			Assert.Equal(8, mid[4][1]);
			Assert.Empty(Runs(b, 2));

			bar.DrawPercentage = true;
			Assert.NotEmpty(Runs(Draw(bar), 2));
		}

		[Fact]
		public void Default_total_a_resize_and_the_full_value_select_their_shape()
		{
			XProgressBar bar = new XProgressBar { DrawPercentage = false };
			// With the default total of 100, 50 scales to 156, in the sixth cell.
			bar.CurrentValue = 50;
			Assert.Equal(163, Runs(Draw(bar), 6)[0][0]);
			// At 624 pixels the cells are 62 wide and 50 scales to 312, again the sixth cell (310 to 372).
			bar.Width = 624;
			Assert.Equal(334, Runs(Draw(bar), 6)[0][0]);
			// The full value scales to 624, past the tenth cell's 62 pixels (558 to 620): the last shape.
			bar.CurrentValue = 100;
			Assert.Equal(582, Runs(Draw(bar), 6)[0][0]);
		}

		[Fact]
		public void Fewer_than_four_squares_draw_four()
		{
			XProgressBar bar = new XProgressBar { DrawPercentage = false, Squares = 2 };
			Assert.Equal(4, Runs(Draw(bar), 12).Count);
		}

		[Fact]
		public void Outlined_types_leave_an_unselected_shape_hollow_and_filled_types_fill_it()
		{
			XProgressBar bar = new XProgressBar { DrawPercentage = false };
			bar.TotalValue = 100;
			// The second shape is unselected: its cell starts at 31, its 8 by 8 shape at (42, 8).
			foreach (XProgressBar.DrawType1 t in new[] { XProgressBar.DrawType1.Square, XProgressBar.DrawType1.Circle })
			{
				bar.DrawType = t;
				Bitmap b = Draw(bar);
				Assert.False(Painted(b, 46, 12), t.ToString());
				// Each of the nine unselected shapes crosses the middle row twice, the enlarged one once.
				Assert.Equal(19, Runs(b, 12).Count);
			}
			foreach (XProgressBar.DrawType1 t in new[] { XProgressBar.DrawType1.SquareFilled, XProgressBar.DrawType1.CircelFilled })
			{
				bar.DrawType = t;
				Assert.True(Painted(Draw(bar), 46, 12), t.ToString());
			}
		}
	}
}
