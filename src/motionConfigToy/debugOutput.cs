using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace motionConfigToy
{
	/// <summary>
	/// A ListBox is used here, so callers on the receiver's thread must marshal to the UI thread.
	/// </summary>
	public class debugOutput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public debugOutput()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void ClearItems()
		{
			this.listBox1.Items.Clear();
		}
		public int ItemCount()
		{
			return(this.listBox1.Items.Count);
		}
		public void AddItem(string info)	
		{
			// The whole list is cleared rather than trimmed, so it never holds more than 1001
			// entries.
			if (listBox1.Items.Count > 1000) { ClearItems();
			}
			// Each entry is prefixed with the local time.
			this.listBox1.Items.Add(DateTime.Now + " " +  info);

		}
		/// <summary>
		/// Clean up any resources being used.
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
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listBox1.ItemHeight = 14;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(292, 270);
			this.listBox1.TabIndex = 0;
			// 
			// debugOutput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.ControlBox = false;
			this.Controls.Add(this.listBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "debugOutput";
			this.Text = "Messages";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
