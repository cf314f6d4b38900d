using System;
using System.Drawing;
using System.Windows.Forms;

namespace KnobControl 
{
	/// <summary>
	/// A round knob that turns over a sweep of 270 degrees, from Minimum at the lower left to
	/// Maximum at the lower right. It is turned by dragging with the left mouse button, by the
	/// arrow keys (SmallChange) and by Page Up / Page Down (LargeChange).
	/// </summary>
	public class KnobControl : UserControl
	{
		private const float START_ANGLE = 225;
		private const float SWEEP = 270;

		private int minimum = 0;
		private int maximum = 100;
		private int value = 0;
		private int smallChange = 1;
		private int largeChange = 10;
		private int step = 1;
		private bool showSmallScale = false;
		private bool showLargeScale = true;
		private bool dragging = false;

		public event ValueChangedEventHandler ValueChanged;

		public KnobControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		/// <summary>
		/// A value outside Minimum..Maximum goes to the nearest end. ValueChanged is raised only
		/// when the value really changes.
		/// </summary>
		public int Value
		{
			get { return this.value; }
			set
			{
				int v = Math.Max(minimum, Math.Min(maximum, value));
				if (v != this.value)
				{
					this.value = v;
					Invalidate();
					if (ValueChanged != null)
					{
						ValueChanged(this);
					}
				}
			}
		}

		public int SmallChange
		{
			get { return smallChange; }
			set { smallChange = value; Invalidate(); }
		}

		public int LargeChange
		{
			get { return largeChange; }
			set { largeChange = value; Invalidate(); }
		}

		/// <summary>
		/// A value turned by the user lands on Minimum plus a multiple of Step.
		/// </summary>
		public int Step
		{
			get { return step; }
			set { step = value; }
		}

		public bool ShowSmallScale
		{
			get { return showSmallScale; }
			set { showSmallScale = value; Invalidate(); }
		}

		public bool ShowLargeScale
		{
			get { return showLargeScale; }
			set { showLargeScale = value; Invalidate(); }
		}

		/// <summary>
		/// Snaps v to Minimum plus a multiple of Step: upwards when direction is positive,
		/// downwards when it is negative, and to the nearest when it is 0. The result stays within
		/// Minimum..Maximum.
		/// </summary>
		private int snap(double v, int direction)
		{
			double steps = (v - minimum) / Math.Max(step, 1);
			if (direction > 0) {steps = Math.Ceiling(steps);}
			else if (direction < 0) {steps = Math.Floor(steps);}
			else {steps = Math.Round(steps);}

			double snapped = minimum + steps * Math.Max(step, 1);
			while (snapped > maximum) {snapped -= Math.Max(step, 1);}
			if (snapped < minimum) {snapped = minimum;}
			return ((int) snapped);
		}

		private void turnBy(int change)
		{
			Value = snap((double) value + change, Math.Sign(change));
		}

		private Rectangle knobRectangle()
		{
			int size = Math.Min(Width, Height) - 12;
			return (new Rectangle((Width - size) / 2, (Height - size) / 2, size, size));
		}

		/// <summary>
		/// The angle in degrees (0 to the right, counter-clockwise positive) at which v stands.
		/// </summary>
		private double angleOf(double v)
		{
			double range = maximum - minimum;
			double fraction = range > 0 ? (v - minimum) / range : 0;
			return (START_ANGLE - fraction * SWEEP);
		}

		private PointF pointAt(Rectangle r, double angle, float radius)
		{
			double a = angle * Math.PI / 180;
			float cx = r.X + r.Width / 2f;
			float cy = r.Y + r.Height / 2f;
			return (new PointF(cx + (float) (Math.Cos(a) * radius), cy - (float) (Math.Sin(a) * radius)));
		}

		private void turnTo(Point p)
		{
			Rectangle r = knobRectangle();
			double angle = Math.Atan2((r.Y + r.Height / 2.0) - p.Y, p.X - (r.X + r.Width / 2.0)) * 180 / Math.PI;
			// The gap of the sweep lies straight down, so angles below -90 belong to its left end.
			if (angle < -90) {angle += 360;}
			double fraction = Math.Max(0, Math.Min(1, (START_ANGLE - angle) / SWEEP));
			Value = snap(minimum + fraction * (maximum - minimum), 0);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button == MouseButtons.Left && Utility.isPointinRectangle(new Point(e.X, e.Y), knobRectangle()))
			{
				dragging = true;
				turnTo(new Point(e.X, e.Y));
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging && e.Button == MouseButtons.Left)
			{
				turnTo(new Point(e.X, e.Y));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Right:
					turnBy(smallChange); break;
				case Keys.Down:
				case Keys.Left:
					turnBy(-smallChange); break;
				case Keys.PageUp:
					turnBy(largeChange); break;
				case Keys.PageDown:
					turnBy(-largeChange); break;
			}
		}

		private void drawScale(Graphics g, Rectangle r, int every, float length, Pen pen)
		{
			// A scale denser than one tick in two degrees would only paint a solid ring.
			if (every <= 0 || (maximum - minimum) / every > SWEEP / 2) {return;}
			float outer = r.Width / 2f + 5;
			for (long v = minimum; v <= maximum; v += every)
			{
				double angle = angleOf(v);
				g.DrawLine(pen, pointAt(r, angle, outer - length), pointAt(r, angle, outer));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Rectangle r = knobRectangle();
			if (r.Width <= 0) {return;}

			Color face = Enabled ? BackColor : Utility.getDarkColor(BackColor, 20);
			using (Pen scale = new Pen(Utility.getDarkColor(ForeColor, 30)))
			{
				if (showSmallScale) {drawScale(g, r, smallChange, 2, scale);}
				if (showLargeScale) {drawScale(g, r, largeChange, 4, scale);}
			}
			using (Brush b = new SolidBrush(Utility.getLightColor(face, 20)))
			{
				g.FillEllipse(b, r);
			}
			using (Pen rim = new Pen(face, 2))
			{
				Utility.DrawInsetCircle(ref g, r, rim);
			}
			using (Pen mark = new Pen(Enabled ? ForeColor : Utility.getLightColor(ForeColor, 100), 2))
			{
				double angle = angleOf(value);
				g.DrawLine(mark, pointAt(r, angle, r.Width / 6f), pointAt(r, angle, r.Width / 2f - 3));
			}
		}
	}
}
