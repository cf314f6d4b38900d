/*
 * Static drawing helpers: shift a colour darker or lighter per channel with clamping, test whether
 * a point lies strictly inside a rectangle, and draw an inset circle from a light and a dark arc
 * coloured by those two helpers.
 */
using System.Drawing;
using System.Windows.Forms;


namespace KnobControl 
{
	public class Utility
	{
		public Utility()
		{

		}

		/// <summary>
		/// Subtracts d from each RGB channel and floors it at 0, so (30, 120, 200) with d = 50
		/// gives (0, 70, 150); alpha is dropped and the result is opaque.
		/// </summary>
		public static Color getDarkColor (Color c, byte d)
		{
			byte red = 0;
			byte green = 0;
			byte blue = 0;

			if (c.R > d) {red = (byte) (c.R - d);}
			if (c.G > d) {green = (byte) (c.G - d);}
			if (c.B > d) {blue = (byte) (c.B - d);}

			Color q = Color.FromArgb(red,green,blue);

			return (q);
		}
		/// <summary>
		/// Adds d to each channel and caps it at 255, so 230 + 50 gives 255; the result is opaque.
		/// </summary>
		public static Color getLightColor (Color c, byte d)
		{
			byte red = 255;
			byte green = 255;
			byte blue = 255;

			if ((c.R + d) < 255) {red = (byte) (c.R + d);}
			if ((c.G + d) < 255) {green = (byte) (c.G + d);}
			if ((c.B + d) < 255) {blue = (byte) (c.B + d);}

			Color q = Color.FromArgb(red,green,blue);

			return (q);
		}		
		public static bool isPointinRectangle(Point p, Rectangle r)
		{
			bool returner = false;

			// The comparisons are strict, so a point on any edge counts as outside.
			if (p.X > r.X && p.X < (r.X + r.Width) && p.Y > r.Y && p.Y < (r.Y + r.Height))
			{returner = true;}

			return (returner);
		}
		
		
		/// <summary>
		/// Draws one ring per whole unit of pen width, each ring 1 pixel inside the last, with the
		/// light arc over the lower-right half and the dark arc over the upper-left half. Disposes
		/// only the two pens it creates; the caller keeps the passed pen.
		/// </summary>
		public static void DrawInsetCircle (ref Graphics g, Rectangle r, Pen p)
		{
			Pen d = new Pen(getDarkColor(p.Color,50));
			Pen l = new Pen(getLightColor(p.Color,50));

			for (int i = 0; i < p.Width; i++)
			{
				Rectangle R = new Rectangle(r.X + i, r.Y + i,r.Width - i * 2, r.Height - i * 2);
				g.DrawArc(l,R,-45,180);
				g.DrawArc(d,R,135,180);
			}
			d.Dispose();
			l.Dispose();
		}
	}
}
