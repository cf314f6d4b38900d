/*
 * Form that holds one knob control, set up in InitializeComponent to move in whole steps from 1 to
 * 10.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace motionConfigToy 
{
	public class Tracker:Form
	{
		private KnobControl.KnobControl roundrobin_skip_knobControl;
		private System.ComponentModel.Container components = null;

		public Tracker()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer's component container before the base form releases its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.roundrobin_skip_knobControl = new KnobControl.KnobControl();
			this.SuspendLayout();
			// 
			// roundrobin_skip_knobControl
			// 
			this.roundrobin_skip_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.roundrobin_skip_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.roundrobin_skip_knobControl.LargeChange = 1;
			this.roundrobin_skip_knobControl.Location = new System.Drawing.Point(16, 32);
			this.roundrobin_skip_knobControl.Maximum = 10;
			this.roundrobin_skip_knobControl.Minimum = 1;
			this.roundrobin_skip_knobControl.Name = "roundrobin_skip_knobControl";
			this.roundrobin_skip_knobControl.ShowLargeScale = true;
			this.roundrobin_skip_knobControl.ShowSmallScale = false;
			this.roundrobin_skip_knobControl.Size = new System.Drawing.Size(64, 56);
			this.roundrobin_skip_knobControl.SmallChange = 1;
			this.roundrobin_skip_knobControl.Step = 1;
			this.roundrobin_skip_knobControl.TabIndex = 35;
			this.roundrobin_skip_knobControl.Value = 0;
			// 
			// Tracker
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 125);
			this.Controls.Add(this.roundrobin_skip_knobControl);
			this.Name = "Tracker";
			this.Text = "Tracker";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
