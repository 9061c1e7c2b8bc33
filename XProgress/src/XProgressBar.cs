using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace  XProgress 
{
	public class XProgressBar : System.Windows.Forms.UserControl
	{
        #region "Properties - Public"

        /// <summary>
        /// This holds the pixels per unit of value. The constructor, the TotalValue setter and a
        /// resize set it.
        /// </summary>
        internal double TotalByWidth;

		private bool mDrawPercentage;
		[Browsable(true), CategoryAttribute("XBar Settings"), Description("Draws the percentage on the progress bar")] 
		public bool DrawPercentage
		{
			get { return this.mDrawPercentage; }
			set { this.mDrawPercentage = value; this.Invalidate(); this.Refresh();}
		}

		private System.Drawing.Color mBorderColor;
		[Category("XBar Settings"), Description("Sets the control border color"), Browsable(true)]
		public Color BorderColor
		{			
			get { return this.mBorderColor;	}
			set { this.mBorderColor = value; this.Invalidate(); this.Refresh();	}
		}
		
		private bool mDrawControlEdge;
		[Browsable(true), Description("Draws an outer line around the control"), Category("XBar Settings")]
		public bool DrawControlEdge
		{
			get { return this.mDrawControlEdge;	}
			set { this.mDrawControlEdge = value; this.Invalidate(); this.Refresh();	}
		}

		private int mSquares;
		[Description("Specifys the amount of squares in XBar"), Browsable(true), CategoryAttribute("XBar Settings")]
		public int Squares
		{
			get { return this.mSquares; }
			set { 
				// Values below 4 are stored as 4, so the shape count is always at least 4.
				if(value < 4)
				{
					this.mSquares = 4; this.Invalidate(); this.Refresh();
					return;
				}
				else
				{
					this.mSquares = value; this.Invalidate(); this.Refresh(); 
				}
			}
		}
        public enum DrawType1
        {
            Square,
            SquareFilled,
            Circle,
            CircelFilled
        }

		private DrawType1 mDrawType;
		[Description("Select the type of image to display as box."), Category("XBar Settings"), Browsable(true)]
		public DrawType1 DrawType
		{
			get { return this.mDrawType;	}
			set { this.mDrawType = value; this.Invalidate(); this.Refresh();	}
		}

		private Color mElemenetColor;
		[Category("XBar Settings"), Description("Sets the forecolor for the objects"), Browsable(true)]
		public Color ElemenetColor
		{
			get { return this.mElemenetColor; }
			set { this.mElemenetColor = value; this.Invalidate(); this.Refresh();	}
		}

		private int mElementHeight;
		[Description("Sets the height of progress bar squares"), Category("XBar Settings"), Browsable(true)]
		public int ElementHeight
		{
			get { return this.mElementHeight;	}
			set { this.mElementHeight = value; this.Invalidate(); this.Refresh();	}
		}

		private int mElementWidth;
		[Category("XBar Settings"), Description("Sets the width of progress bar squares"), Browsable(true)]
		public int ElementWidth
		{
			get { return this.mElementWidth;	}
			set { this.mElementWidth = value; this.Invalidate(); this.Refresh();	}
		}

		private int mCurrentValue;
		private int mBarCurrentValue;
		[Browsable(true), Category("XBar Settings"), Description("Sets the current value in the XBar")]
		public int CurrentValue
		{
			get { return this.mCurrentValue; }
			set { 
				// The raw value is kept for the text. The scaled copy below is what selects the
				// enlarged shape, using whatever TotalByWidth holds at this moment.
				this.mCurrentValue = value; 				    
				/*
                    * Converts the current value into bar movable unit
                    * so that value can be directly applied in progress bar.
                    *
                    * Unit convertion formula
                    * --------------------------------
                    * there is a fixed width for progress bar, by that width i should recalculate the
                    * the progress bar current value is width related to by this i can draw progress bar
                    * according to the values  
                    */				
				this.mBarCurrentValue = Convert.ToInt32(this.mCurrentValue * this.TotalByWidth);
				this.Invalidate(); this.Refresh();	
			}
		}

		private int mTotalValue;
		[Browsable(true), Category("XBar Settings"), Description("Sets the high value for the progress bar")]
		public int TotalValue
		{
			get { return this.mTotalValue; }
			set { 
				this.mTotalValue = value;
                    /*
                     * calculating the TotalByWidth
                     * 
                     * Formula 
                     * ---------
                     * 
                     * TotalByWidth = control width / total value
                     * 
                    */

				// This gives pixels per unit of value. A 312 pixel width and a total of 100 give
				// 3.12, so a current value of 50 scales to 156.
				this.TotalByWidth = Convert.ToDouble(this.Width) / this.TotalValue;
				this.Invalidate();
				this.Refresh();            
			}
		}
		#endregion  "Properties - Public"

		private System.ComponentModel.Container components = null;
		
		#region Constructor
		public XProgressBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();	
			
			this.mSquares = 10;
			this.mElementWidth = 8;
			this.mElementHeight  = 8;

			this.mCurrentValue = 0;
			this.mTotalValue = 100;
			this.TotalByWidth = Convert.ToDouble(this.Width) / this.mTotalValue;

			this.mDrawControlEdge = true;
			this.mDrawPercentage  = true;
			this.BackColor		  = Color.White;

			this.mDrawType =DrawType1.SquareFilled;
			this.mElemenetColor = Color.Green;
			this.mBorderColor   = Color.Gray;


			// The setters call Refresh, which repaints at once. Double buffering with all painting
			// done in WM_PAINT keeps these repeated repaints from flickering.
			this.SetStyle(ControlStyles.DoubleBuffer, true); 
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);    
		}
		#endregion Constructor

		#region Dispose
		protected override void Dispose( bool disposing)
		{
			// Clean up any resources being used.
			if( disposing && this.components != null)
				this.components.Dispose();
			base.Dispose( disposing);
		}		
		#endregion Dispose

		#region "Designer Generated Code"
		private void InitializeComponent()
		{
			// 
			// XProgressBar
			// 
			this.Name = "XProgressBar";
			this.Size = new System.Drawing.Size(312, 24);
			this.Resize += new System.EventHandler(this.XProgressBar_Resize);
			this.Paint += new PaintEventHandler(this.XProgressBar_Paint);
		}
		#endregion

		#region "Custom Functions"

		/// <summary>
		/// Draws the images on the progress bar
		/// </summary>
		/// <param name="gr">Graphics object created in paint event</param>
		private void DrawBar(Graphics gr)
		{			
			// The edge is drawn one pixel inside the bottom and right bounds, so it stays visible.
			if(this.DrawControlEdge)
			{
				// The pen is disposed right after use, because each paint creates a new one.
				Pen p1 = new Pen(this.mBorderColor, 1f);
				gr.DrawRectangle(p1, 0, 0, this.Width - 1, this.Height - 1);
				p1.Dispose();
			}

			int n;
			int length;
			int cellLeft;			
			int left;
			int top;

			int percent;
			
			n		= 0;
			// Squares is never below 4, so this divisor is never zero. The cell width truncates,
			// so any leftover pixels at the right stay empty. For example, 312 / 10 = 31 leaves 2
			// pixels.
			length = this.Width / this.mSquares;
			cellLeft		 = 0 ;

			SolidBrush brush = new SolidBrush(this.ElemenetColor);
			Pen pen = new Pen(this.ElemenetColor);

			// This is the left offset that centres a shape in its cell. With length 31 and width
			// 8, it is 15 - 4 = 11.
			left = (length / 2) - (mElementWidth / 2);
			top = (this.Height / 2) - (mElementHeight / 2);
			// This uses integer division, so the percentage is truncated. A value of 33 out of 200
			// gives 16, not 16.5.
			percent = (this.CurrentValue * 100) / this.mTotalValue;

			while(n != mSquares)
			{
				// A shape is enlarged when the scaled value falls in its cell, from cellLeft up to
				// but not including cellLeft + length; the last cell also takes the leftover pixels
				// and the full width. With a 312 pixel width and 10 squares, length is 31, so a
				// scaled value of 156 matches the sixth shape, whose cell starts at 155.
				if((this.mBarCurrentValue >= cellLeft) && ((this.mBarCurrentValue < (cellLeft + length)) || (n == mSquares - 1)))
				{
					if(this.mDrawPercentage)
					{
						Font myFont = new Font("Arial", 8);							
						// The text is drawn inside the loop, so it is drawn once per shape, always
						// at the same spot near the horizontal middle. Each pass creates a new
						// Font and disposes it.
						gr.DrawString(this.CurrentValue.ToString() + " - " + percent.ToString() + " %", myFont, brush, this.Width / 2 - 6, 1);
						myFont.Dispose();
					}
					switch (this.DrawType)
					{
						case DrawType1.CircelFilled :							
							// The enlarged shape grows by 2 pixels on each side, keeping the same
							// centre. Circle and CircelFilled are both filled when enlarged.
							gr.FillEllipse(brush, left - 2, top - 2, mElementWidth + 4, mElementHeight + 4);
						break;

						case DrawType1.Circle:
							gr.FillEllipse(brush,left - 2, top - 2,mElementWidth + 4, mElementHeight + 4);
						break;

						case DrawType1.SquareFilled:
							// Enlarged squares grow by 3 pixels on each side. Square and
							// SquareFilled are both filled when enlarged.
							gr.FillRectangle(brush,left - 3, top - 3, mElementWidth + 6, mElementHeight + 6);
						break;

						case DrawType1.Square:
							gr.FillRectangle(brush,left - 3, top - 3, mElementWidth + 6, mElementHeight + 6);
						break;
					}
				} 
				else
				{
					if(this.mDrawPercentage)
					{
						Font myFont = new Font("Arial", 8);
						gr.DrawString(CurrentValue.ToString() + " - " + percent.ToString() + " %", myFont, brush, this.Width / 2 - 6, 1);
						myFont.Dispose();
					}
					switch (this.DrawType)
					{
						case DrawType1.CircelFilled :							
							gr.FillEllipse(brush,left, top, mElementWidth, mElementHeight);
							break;

						case DrawType1.Circle:
							// Unfilled shapes are outlined with the pen, and the filled shapes use
							// the brush.
							gr.DrawEllipse(pen, left, top,mElementWidth, mElementHeight);
							break;

						case DrawType1.SquareFilled:
							gr.FillRectangle(brush,left, top, mElementWidth, mElementHeight);
							break;

						case DrawType1.Square:
							gr.DrawRectangle(pen, left, top, mElementWidth, mElementHeight);
							break;
					}
				}
				// Both the drawing position and the cell start move one cell to the right
				// together, so each shape stays centred in its cell.
				left = left + length;
				cellLeft = cellLeft + length;					
				n = n + 1;
			}
			brush.Dispose();
			pen.Dispose();
		}				
		#endregion "Custom Functions"

		#region "Control Events - Private"
		/// <summary>
		/// Paint event Handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void XProgressBar_Paint(object sender, PaintEventArgs e)
		{
			DrawBar(e.Graphics);
		}

		private void XProgressBar_Resize(object sender, EventArgs e)
		{
			// The cell width, the centring and the scale are derived from the current Width, so
			// the scaled value is recomputed and the control redrawn whenever its size changes.
			this.TotalByWidth = Convert.ToDouble(this.Width) / this.mTotalValue;
			this.mBarCurrentValue = Convert.ToInt32(this.mCurrentValue * this.TotalByWidth);
			this.Invalidate(); this.Refresh();
		}

		#endregion
	}
}
