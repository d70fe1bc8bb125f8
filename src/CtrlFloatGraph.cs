/*
 * Draws a FloatGraph as a line chart on a WinForms control. Setting CanRender or TheGraph repaints
 * at once, but changing the background colour does not. OnPaint always clears to the background
 * colour. When drawing is allowed and there are values, it fits a scale rounded to a power of ten,
 * draws labelled grid lines in a lighter shade, and then joins the points in ForeColor with a
 * small square on each.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	public enum GraphXAlign
	{
		Gap
	}

	public enum GraphYAlign
	{
		By10
	}

	public class CtrlFloatGraph : Control
	{
		bool can_render;
		FloatGraph the_graph;
		Color color_of_background;
		GraphXAlign x_align;
		GraphYAlign y_align;

		public bool CanRender
		{
			get{return can_render;}
			set{can_render=value;Invalidate();}
		}

		public FloatGraph TheGraph
		{
			get{return the_graph;}
			set{the_graph=value;Invalidate();}
		}

		public Color ColorOfBackground
		{
			get{return color_of_background;}
			set{color_of_background=value;}
		}

		public GraphXAlign XAlign
		{
			get{return x_align;}
			set{x_align=value;}
		}

		public GraphYAlign YAlign
		{
			get{return y_align;}
			set{y_align=value;}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			g.Clear(color_of_background);
			if(!can_render||the_graph==null||the_graph.Values==null||the_graph.Values.Length==0)
				return;
			float[] values=the_graph.Values;
			float min=values[0],max=values[0];
			foreach(float v in values)
			{
				min=Math.Min(min,v);
				max=Math.Max(max,v);
			}
			// The unit is the largest power of ten not above the range. For values 3..87 the range
			// is 84, giving a unit of 10, lo=0 and hi=90. When all values are equal, the unit is
			// 1.
			double unit=max>min?Math.Pow(10,Math.Floor(Math.Log10(max-min))):1;
			double lo=Math.Floor(min/unit)*unit;
			double hi=Math.Ceiling(max/unit)*unit;
			// A single value on a multiple of the unit gives hi==lo, which would divide by zero in
			// y_of. For the value 5 the scale becomes 5..6.
			if(hi==lo)
				hi=lo+unit;
			// A margin of one line of text above and below keeps the top and bottom labels inside.
			int margin=Font.Height;
			int width=ClientSize.Width;
			float height=ClientSize.Height-2*margin;
			// Maps a value to a pixel row, with lo at the bottom edge of the inner area and hi at
			// its top.
			Func<double,float> y_of=v=>margin+height-(float)((v-lo)/(hi-lo))*height;
			Color grid=ControlPaint.Light(color_of_background);
			using(Pen pen=new Pen(grid))
			using(Brush brush=new SolidBrush(grid))
			{
				// Rounding guards against floating error. For 0..90 with a unit of 10 this gives
				// 9, so the loop draws ten lines.
				int lines=(int)Math.Round((hi-lo)/unit);
				for(int i=0;i<=lines;i++)
				{
					float y=y_of(lo+i*unit);
					g.DrawLine(pen,0,y,width,y);
					g.DrawString(((float)(lo+i*unit)).ToString(),Font,brush,2,y-margin);
				}
			}
			PointF[] points=new PointF[values.Length];
			for(int i=0;i<values.Length;i++)
				points[i]=new PointF((i+0.5f)*width/values.Length,y_of(values[i]));
			using(Pen pen=new Pen(ForeColor))
			using(Brush brush=new SolidBrush(ForeColor))
			{
				if(points.Length>1)
					g.DrawLines(pen,points);
				foreach(PointF p in points)
					g.FillRectangle(brush,p.X-2,p.Y-2,5,5);
			}
		}
	}
}
