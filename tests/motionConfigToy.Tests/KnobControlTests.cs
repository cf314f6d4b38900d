/*
 * Checks the knob control in isolation: Value assignments are held between Minimum and Maximum and
 * raise one ValueChanged per real change, keys move by SmallChange or LargeChange and land on
 * Step, and a left-button drag maps an angle onto a sweep of values. Key and Mouse call the
 * control's protected handlers directly with built event args, so no window or message loop is
 * needed. The knob is 64x56 with its face centred at (32, 28).
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace motionConfigToy.Tests
{
	/// <summary>
	/// The knob turned by mouse and keys, within its range, on its step, one event a change.
	/// </summary>
	public class KnobControlTests
	{
		private static KnobControl.KnobControl Knob(int minimum, int maximum, int step, out int[] events)
		{
			KnobControl.KnobControl k = new KnobControl.KnobControl();
			// Mouse relies on this size to place its centre at (32, 28).
			k.Size = new System.Drawing.Size(64, 56);
			k.Maximum = maximum;
			k.Minimum = minimum;
			k.SmallChange = 1;
			k.LargeChange = 100;
			k.Step = step;
			// The handler is attached after this, so setting the starting value is not counted.
			k.Value = minimum;
			// A one-element array lets the handler count and the caller read the count through
			// out, since an out parameter cannot be captured by the handler.
			int[] count = new int[1];
			k.ValueChanged += delegate(object sender) { Assert.Same(k, sender); count[0]++; };
			events = count;
			return k;
		}

		private static void Key(KnobControl.KnobControl k, Keys key)
		{
			Ui.Call(k, "OnKeyDown", new KeyEventArgs(key));
		}

		/// <summary>Presses, or drags with, the left button at angle degrees on the knob (centre 32, 28).</summary>
		private static void Mouse(KnobControl.KnobControl k, string what, double angle, double radius = 15)
		{
			double a = angle * Math.PI / 180;
			// Screen y grows downward, so sine is subtracted: 90 degrees at radius 15 gives (32,
			// 13), straight above the centre.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int) Math.Round(32 + Math.Cos(a) * radius), (int) Math.Round(28 - Math.Sin(a) * radius), 0);
			Ui.Call(k, what, e);
		}

		[Fact]
		public void ValueStaysInRangeAndEachChangeRaisesOneEvent()
		{
			int[] events;
			KnobControl.KnobControl k = Knob(1, 100, 1, out events);
			k.Value = 50;
			// Setting the same value again raises no event.
			k.Value = 50;
			Assert.Equal(1, events[0]);
			k.Value = 500;
			Assert.Equal(100, k.Value);
			k.Value = 0;
			Assert.Equal(1, k.Value);
			k.Value = 1;
			// Only 50, the clamped 100 and the clamped 1 count as changes; the final 1 is a
			// repeat, so the count is 3.
			Assert.Equal(3, events[0]);
		}

		[Fact]
		public void KeysTurnBySmallAndLargeChangeOntoTheStep()
		{
			int[] events;
			KnobControl.KnobControl k = Knob(0, 5000, 5, out events);
			Key(k, Keys.Up);
			// A move goes at least one step in the key's direction: 0 + 1 gives 1, which lands on
			// 5, and later 110 - 1 gives 109, which lands on 105.
			Assert.Equal(5, k.Value);
			Key(k, Keys.Right);
			Assert.Equal(10, k.Value);
			Key(k, Keys.PageUp);
			Assert.Equal(110, k.Value);
			Key(k, Keys.Down);
			Assert.Equal(105, k.Value);
			Key(k, Keys.PageDown);
			Key(k, Keys.Left);
			// 105 - 100 gives 5 and Left then gives 0; a further Left at the minimum changes
			// nothing and raises no event.
			Assert.Equal(0, k.Value);
			Key(k, Keys.Left);
			Assert.Equal(0, k.Value);
			Assert.Equal(6, events[0]);

			KnobControl.KnobControl rotate = Knob(0, 270, 90, out events);
			rotate.LargeChange = 1;
			// With a step of 90, each PageUp moves one step: 90, 180, 270, and the fourth press
			// stays at 270.
			for (int i = 0; i < 4; i++) Key(rotate, Keys.PageUp);
			Assert.Equal(270, rotate.Value);
			Assert.Equal(3, events[0]);
		}

		[Fact]
		public void DragFollowsTheAngleOverTheSweep()
		{
			int[] events;
			KnobControl.KnobControl k = Knob(0, 270, 1, out events);
			Mouse(k, "OnMouseDown", 90);
			// The sweep runs clockwise from 225 degrees (value 0) over the top to -45 degrees
			// (value 270), one unit a degree, so straight up gives 135 and 0 degrees gives 225.
			Assert.Equal(135, k.Value);
			Mouse(k, "OnMouseMove", 0);
			Assert.Equal(225, k.Value);
			Mouse(k, "OnMouseMove", -70);
			// Angles in the gap below the knob go to the nearer end: -70 is nearer -45, so 270,
			// and -110 is nearer -135, so 0.
			Assert.Equal(270, k.Value);
			Mouse(k, "OnMouseMove", -110);
			Assert.Equal(0, k.Value);
			Mouse(k, "OnMouseMove", 180);
			Assert.Equal(45, k.Value);
			Mouse(k, "OnMouseMove", 180, 10);
			// Moving to a smaller radius at the same angle keeps 45, so the five events are 135,
			// 225, 270, 0 and 45.
			Assert.Equal(5, events[0]);
			Mouse(k, "OnMouseUp", 180);
			Mouse(k, "OnMouseMove", 90);
			// After the button is released, moving no longer turns the knob.
			Assert.Equal(45, k.Value);

			KnobControl.KnobControl stepped = Knob(0, 270, 90, out events);
			Mouse(stepped, "OnMouseDown", 120);
			// 120 degrees gives 105, which lands on the nearest step, 90.
			Assert.Equal(90, stepped.Value);
			// A press beside the knob does not take hold of it.
			Mouse(stepped, "OnMouseDown", 0, 30);
			Assert.Equal(90, stepped.Value);
		}
	}
}
