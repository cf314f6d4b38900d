/*
 * Windows Forms front end that reads one Motion device's settings over HTTP into knobs,
 * checkboxes, combo boxes and menus, and sends every user change back through a shared
 * MotionCameraSettings object. Form1_Load reads connection values from the application config,
 * builds the MotionHttp client, counts devices and fills the Camera, Resolution and Format menus.
 * Choosing a camera stops any running MJPEG stream, reloads that device's settings with change
 * forwarding paused, then opens a Receiver on the device's webcam_port. Each received frame is
 * shown with a mask overlay of grid-snapped squares that the user paints with the left mouse
 * button and erases with the right; the mask can be saved as a binary PGM. Whole settings objects
 * can also be saved to and loaded from disk with BinaryFormatter, and the capturing flag ties
 * stream start and stop to the Receiver's end event.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using KnobControl;
using System.IO;
using System.Runtime;
using System.Runtime.Serialization.Formatters.Binary;

namespace motionConfigToy
{
	public class Form1: System.Windows.Forms.Form
	{
		/// <summary>
		/// Client for Motion's HTTP control port, shared with camSettings; its camera property is
		/// set from the Camera menu and selects which device every request addresses.
		/// </summary>
		private MotionHttp httpControl;
		private PictureBox mask=new PictureBox();
		/// <summary>
		/// Mask cells as System.Drawing.Point values, each the top-left corner of a penSize square
		/// snapped to the penSize grid; the MouseMove handler keeps it free of duplicates.
		/// </summary>
		private ArrayList coord=new ArrayList();
		/// <summary>
		/// Settings for the selected device; a load from disk replaces it with a new deserialized
		/// object, which is then pointed back at httpControl.
		/// </summary>
		private MotionCameraSettings camSettings;
		/// <summary>
		/// Raised around the reload paths (setCurrentCameraSettings, resolution change, restart)
		/// while controls are being refilled from camSettings.
		/// </summary>
		private bool inLoadSettings=false;
		/// <summary>
		/// Receiver for the current MJPEG stream; null until the first capture starts, then
		/// replaced by a new Receiver on each successful ImageCapture.
		/// </summary>
		private Receiver test=null;
		/// <summary>
		/// True from just before Receiver.Connect until the Receiver raises OnCaptureEnd;
		/// CaptureStop closes the stream only while it is set, and ImageCapture starts a new stream
		/// only while it is clear.
		/// </summary>
		private bool capturing=false;
		/// <summary>
		/// Grid step in pixels for mask cells, also the square size and pen width used to draw
		/// them; with 10, a click at (37,54) lands in the cell at (30,50).
		/// </summary>
		private int penSize=10;
		/// <summary>
		/// Menu labels for the Resolution menu; their order must match the index cases in
		/// resolution_Select_Click and the width/height tests in setControls.
		/// </summary>
		private string[] resolution=new string[5];
		/// <summary>
		/// Labels for the Format menu; a selected item's index is sent unchanged as
		/// camSettings.Norm, so the order defines the numeric norm values.
		/// </summary>
		private string[] format=new string[4];
		/// <summary>
		/// Message window that collects HTTP request, response and error lines and MJPEG stream
		/// events.
		/// </summary>
		private debugOutput debug=new debugOutput();
		/// <summary>
		/// Despite their letters, Rknob drives Brightness, GKnob Contrast, Bknob Saturation and
		/// knobControl4 Hue, as setControls and the ValueChanged handlers show.
		/// </summary>
		private KnobControl.KnobControl Rknob;
		private KnobControl.KnobControl Bknob;
		private KnobControl.KnobControl GKnob;
		private KnobControl.KnobControl knobControl4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox threshold_tune_checkbox;
		private System.Windows.Forms.CheckBox noise_tune_checkBox;
		private System.Windows.Forms.CheckBox output_all_checkBox;
		private System.Windows.Forms.CheckBox output_motion_checkBox;
		private System.Windows.Forms.CheckBox webcam_motion_checkBox;
		private KnobControl.KnobControl quality_knobControl;
		private KnobControl.KnobControl webcam_quality_knobControl;
		private KnobControl.KnobControl framerate_knobControl;
		private KnobControl.KnobControl webcam_maxrate_knobControl;
		private KnobControl.KnobControl lightswitch_knobControl;
		private KnobControl.KnobControl noise_level_knobControl;
		private KnobControl.KnobControl threshold_knobControl;
		private System.Windows.Forms.Label brightness_label;
		private System.Windows.Forms.Label contrast_label;
		private System.Windows.Forms.Label saturation_label;
		private System.Windows.Forms.Label hue_label;
		private System.Windows.Forms.Label quality_label;
		private System.Windows.Forms.Label framerate_label;
		private System.Windows.Forms.Label webcam_quality_label;
		private System.Windows.Forms.Label webcam_framerate_label;
		private System.Windows.Forms.Label lightswitch_label;
		private System.Windows.Forms.Label noise_level_label;
		private System.Windows.Forms.Label threshold_label;
		private KnobControl.KnobControl pre_capture_knobControl;
		private KnobControl.KnobControl post_capture_knobControl;
		private System.Windows.Forms.Label post_capture_label;
		private System.Windows.Forms.Label pre_capture_label;
		private KnobControl.KnobControl roundrobin_frames_knobControl;
		private System.Windows.Forms.Label roundrobin_frames_label;
		private KnobControl.KnobControl roundrobin_skip_knobControl;
		private System.Windows.Forms.Label roundrobin_skip_label;
		private KnobControl.KnobControl minimum_gap_knobControl1;
		private System.Windows.Forms.Label minimum_gap_label;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private KnobControl.KnobControl gap_knobControl;
		private System.Windows.Forms.Label gap_label;
		private KnobControl.KnobControl minimum_motion_frames_knobControl;
		private System.Windows.Forms.Label minimum_motion_frames_label;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.PictureBox pictureBox1;
		private KnobControl.KnobControl low_cpu_knobControl;
		private System.Windows.Forms.Label label1;
		private KnobControl.KnobControl rotate_knobControl;
		private System.Windows.Forms.Label rotate_label;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MenuItem sql_log_image_menuItem;
		private System.Windows.Forms.MenuItem sql_log_snapshot_menuItem;
		private System.Windows.Forms.MenuItem sql_log_mpeg_menuItem;
		private System.Windows.Forms.MenuItem sql_log_timelapse_menuItem;
		private System.Windows.Forms.MenuItem camera_menuItem;
		private KnobControl.KnobControl snapshot_interval_knobControl;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.TextBox despeckle_textBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private KnobControl.KnobControl smart_mask_speed_knobControl;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.Button button_DeSpeckle;
		private System.Windows.Forms.MenuItem menuItemStopStream;
		private System.Windows.Forms.MenuItem menuItem_Mask;
		private System.Windows.Forms.MenuItem menuItem_MaskClear;
		private System.Windows.Forms.MenuItem menuItem_MaskSave;
		private System.Windows.Forms.MenuItem menuItem_MaskLoad;
		private System.Windows.Forms.ComboBox comboBox_output_normal;
		private System.Windows.Forms.MenuItem menuItem_Other;
		private System.Windows.Forms.MenuItem menuItem_Quiet;
		private System.Windows.Forms.MenuItem menuItem_Text_Changes;
		private System.Windows.Forms.MenuItem menuItem_Locate;
		private System.Windows.Forms.MenuItem menuItem_PPM_Format;
		private System.Windows.Forms.MenuItem menuItem_webcam_localhost;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.MenuItem menuItem_Resolution;
		private System.Windows.Forms.MenuItem menuItem_SQL_Logoptions;
		private System.Windows.Forms.MenuItem menuItem_TakeSnapShot;
		private System.Windows.Forms.MenuItem menuItem_MakeMovie;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem_File_Exit;
		private System.Windows.Forms.MenuItem menuItem_SaveToDisk;
		private System.Windows.Forms.MenuItem menuItem_LoadSettings;
		private System.Windows.Forms.MenuItem menuItem_ShowDebug;
		private System.Windows.Forms.MenuItem menuItem_Format;
		private System.Windows.Forms.Label label5;
		private KnobControl.KnobControl webcam_limit_knobControl;
		private System.Windows.Forms.Panel panel1;
		private KnobControl.KnobControl ffmpeg_bps_knobControl;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBox_ffmpeg_cap_motion;
		private System.Windows.Forms.CheckBox checkBox_ffmpeg_cap_new;
		private KnobControl.KnobControl ffmpeg_timelapse_knobControl;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBox_ffmpeg_timelapse_mode;
		private System.Windows.Forms.Label label8;
		private KnobControl.KnobControl ffmpeg_variable_bitrate_knobControl;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox_ffmpeg_video_codec;
		private System.Windows.Forms.Label label10;
		private KnobControl.KnobControl max_mpeg_time_knobControl;
		private System.Windows.Forms.Label label11;
		private KnobControl.KnobControl track_iomojo_id_knobControl;
		private System.Windows.Forms.Label label12;
		private KnobControl.KnobControl track_maxx_knobControl;
		private System.Windows.Forms.Label label13;
		private KnobControl.KnobControl track_motorx_knobControl;
		private System.Windows.Forms.Label label14;
		private KnobControl.KnobControl track_speed_knobControl;
		private System.Windows.Forms.Label label15;
		private KnobControl.KnobControl track_stepsize_knobControl;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboBox_track_type;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox_track_port;
		private System.Windows.Forms.Button button_track_port_set;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the designer controls; the HTTP client, camSettings and the dynamic menus do
		/// not exist until Form1_Load runs.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.Rknob = new KnobControl.KnobControl();
			this.Bknob = new KnobControl.KnobControl();
			this.GKnob = new KnobControl.KnobControl();
			this.brightness_label = new System.Windows.Forms.Label();
			this.contrast_label = new System.Windows.Forms.Label();
			this.saturation_label = new System.Windows.Forms.Label();
			this.knobControl4 = new KnobControl.KnobControl();
			this.hue_label = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.threshold_tune_checkbox = new System.Windows.Forms.CheckBox();
			this.noise_tune_checkBox = new System.Windows.Forms.CheckBox();
			this.output_all_checkBox = new System.Windows.Forms.CheckBox();
			this.output_motion_checkBox = new System.Windows.Forms.CheckBox();
			this.webcam_motion_checkBox = new System.Windows.Forms.CheckBox();
			this.quality_knobControl = new KnobControl.KnobControl();
			this.quality_label = new System.Windows.Forms.Label();
			this.webcam_quality_knobControl = new KnobControl.KnobControl();
			this.webcam_quality_label = new System.Windows.Forms.Label();
			this.framerate_knobControl = new KnobControl.KnobControl();
			this.framerate_label = new System.Windows.Forms.Label();
			this.webcam_maxrate_knobControl = new KnobControl.KnobControl();
			this.webcam_framerate_label = new System.Windows.Forms.Label();
			this.lightswitch_knobControl = new KnobControl.KnobControl();
			this.lightswitch_label = new System.Windows.Forms.Label();
			this.noise_level_knobControl = new KnobControl.KnobControl();
			this.noise_level_label = new System.Windows.Forms.Label();
			this.threshold_knobControl = new KnobControl.KnobControl();
			this.threshold_label = new System.Windows.Forms.Label();
			this.pre_capture_knobControl = new KnobControl.KnobControl();
			this.post_capture_knobControl = new KnobControl.KnobControl();
			this.pre_capture_label = new System.Windows.Forms.Label();
			this.post_capture_label = new System.Windows.Forms.Label();
			this.roundrobin_frames_knobControl = new KnobControl.KnobControl();
			this.roundrobin_frames_label = new System.Windows.Forms.Label();
			this.roundrobin_skip_knobControl = new KnobControl.KnobControl();
			this.roundrobin_skip_label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.despeckle_textBox = new System.Windows.Forms.TextBox();
			this.minimum_gap_knobControl1 = new KnobControl.KnobControl();
			this.minimum_gap_label = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.rotate_label = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.smart_mask_speed_knobControl = new KnobControl.KnobControl();
			this.button_DeSpeckle = new System.Windows.Forms.Button();
			this.rotate_knobControl = new KnobControl.KnobControl();
			this.low_cpu_knobControl = new KnobControl.KnobControl();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.webcam_limit_knobControl = new KnobControl.KnobControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox_output_normal = new System.Windows.Forms.ComboBox();
			this.minimum_motion_frames_label = new System.Windows.Forms.Label();
			this.minimum_motion_frames_knobControl = new KnobControl.KnobControl();
			this.label2 = new System.Windows.Forms.Label();
			this.snapshot_interval_knobControl = new KnobControl.KnobControl();
			this.gap_label = new System.Windows.Forms.Label();
			this.gap_knobControl = new KnobControl.KnobControl();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem_SaveToDisk = new System.Windows.Forms.MenuItem();
			this.menuItem_LoadSettings = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem_TakeSnapShot = new System.Windows.Forms.MenuItem();
			this.menuItem_MakeMovie = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItemStopStream = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem_File_Exit = new System.Windows.Forms.MenuItem();
			this.menuItem_ShowDebug = new System.Windows.Forms.MenuItem();
			this.camera_menuItem = new System.Windows.Forms.MenuItem();
			this.menuItem_Format = new System.Windows.Forms.MenuItem();
			this.menuItem_Resolution = new System.Windows.Forms.MenuItem();
			this.menuItem_Mask = new System.Windows.Forms.MenuItem();
			this.menuItem_MaskClear = new System.Windows.Forms.MenuItem();
			this.menuItem_MaskSave = new System.Windows.Forms.MenuItem();
			this.menuItem_MaskLoad = new System.Windows.Forms.MenuItem();
			this.menuItem_SQL_Logoptions = new System.Windows.Forms.MenuItem();
			this.sql_log_image_menuItem = new System.Windows.Forms.MenuItem();
			this.sql_log_snapshot_menuItem = new System.Windows.Forms.MenuItem();
			this.sql_log_mpeg_menuItem = new System.Windows.Forms.MenuItem();
			this.sql_log_timelapse_menuItem = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem_Other = new System.Windows.Forms.MenuItem();
			this.menuItem_Quiet = new System.Windows.Forms.MenuItem();
			this.menuItem_Text_Changes = new System.Windows.Forms.MenuItem();
			this.menuItem_Locate = new System.Windows.Forms.MenuItem();
			this.menuItem_PPM_Format = new System.Windows.Forms.MenuItem();
			this.menuItem_webcam_localhost = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ffmpeg_bps_knobControl = new KnobControl.KnobControl();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox_ffmpeg_cap_motion = new System.Windows.Forms.CheckBox();
			this.checkBox_ffmpeg_cap_new = new System.Windows.Forms.CheckBox();
			this.ffmpeg_timelapse_knobControl = new KnobControl.KnobControl();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBox_ffmpeg_timelapse_mode = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.ffmpeg_variable_bitrate_knobControl = new KnobControl.KnobControl();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBox_ffmpeg_video_codec = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.max_mpeg_time_knobControl = new KnobControl.KnobControl();
			this.label11 = new System.Windows.Forms.Label();
			this.track_iomojo_id_knobControl = new KnobControl.KnobControl();
			this.label12 = new System.Windows.Forms.Label();
			this.track_maxx_knobControl = new KnobControl.KnobControl();
			this.label13 = new System.Windows.Forms.Label();
			this.track_motorx_knobControl = new KnobControl.KnobControl();
			this.label14 = new System.Windows.Forms.Label();
			this.track_speed_knobControl = new KnobControl.KnobControl();
			this.label15 = new System.Windows.Forms.Label();
			this.track_stepsize_knobControl = new KnobControl.KnobControl();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBox_track_type = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox_track_port = new System.Windows.Forms.TextBox();
			this.button_track_port_set = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Rknob
			// 
			this.Rknob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Rknob.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Rknob.LargeChange = 20;
			this.Rknob.Location = new System.Drawing.Point(8, 8);
			this.Rknob.Maximum = 255;
			this.Rknob.Minimum = 0;
			this.Rknob.Name = "Rknob";
			this.Rknob.ShowLargeScale = true;
			this.Rknob.ShowSmallScale = false;
			this.Rknob.Size = new System.Drawing.Size(64, 56);
			this.Rknob.SmallChange = 1;
			this.Rknob.Step = 1;
			this.Rknob.TabIndex = 10;
			this.Rknob.Value = 0;
			this.Rknob.ValueChanged += new KnobControl.ValueChangedEventHandler(this.Rknob_ValueChanged);
			// 
			// Bknob
			// 
			this.Bknob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Bknob.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Bknob.LargeChange = 20;
			this.Bknob.Location = new System.Drawing.Point(160, 8);
			this.Bknob.Maximum = 255;
			this.Bknob.Minimum = 0;
			this.Bknob.Name = "Bknob";
			this.Bknob.ShowLargeScale = true;
			this.Bknob.ShowSmallScale = false;
			this.Bknob.Size = new System.Drawing.Size(64, 56);
			this.Bknob.SmallChange = 1;
			this.Bknob.Step = 1;
			this.Bknob.TabIndex = 12;
			this.Bknob.Value = 0;
			this.Bknob.ValueChanged += new KnobControl.ValueChangedEventHandler(this.Bknob_ValueChanged);
			// 
			// GKnob
			// 
			this.GKnob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GKnob.ImeMode = System.Windows.Forms.ImeMode.On;
			this.GKnob.LargeChange = 20;
			this.GKnob.Location = new System.Drawing.Point(80, 8);
			this.GKnob.Maximum = 255;
			this.GKnob.Minimum = 0;
			this.GKnob.Name = "GKnob";
			this.GKnob.ShowLargeScale = true;
			this.GKnob.ShowSmallScale = false;
			this.GKnob.Size = new System.Drawing.Size(64, 56);
			this.GKnob.SmallChange = 1;
			this.GKnob.Step = 1;
			this.GKnob.TabIndex = 11;
			this.GKnob.Value = 0;
			this.GKnob.ValueChanged += new KnobControl.ValueChangedEventHandler(this.Gknob_ValueChanged);
			// 
			// brightness_label
			// 
			this.brightness_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.brightness_label.Location = new System.Drawing.Point(0, 56);
			this.brightness_label.Name = "brightness_label";
			this.brightness_label.Size = new System.Drawing.Size(64, 16);
			this.brightness_label.TabIndex = 0;
			this.brightness_label.Text = "Brightness";
			this.brightness_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// contrast_label
			// 
			this.contrast_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contrast_label.Location = new System.Drawing.Point(88, 56);
			this.contrast_label.Name = "contrast_label";
			this.contrast_label.Size = new System.Drawing.Size(48, 16);
			this.contrast_label.TabIndex = 0;
			this.contrast_label.Text = "Contrast";
			this.contrast_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// saturation_label
			// 
			this.saturation_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saturation_label.Location = new System.Drawing.Point(160, 56);
			this.saturation_label.Name = "saturation_label";
			this.saturation_label.Size = new System.Drawing.Size(56, 16);
			this.saturation_label.TabIndex = 0;
			this.saturation_label.Text = "Saturation";
			this.saturation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// knobControl4
			// 
			this.knobControl4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.knobControl4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.knobControl4.LargeChange = 20;
			this.knobControl4.Location = new System.Drawing.Point(240, 8);
			this.knobControl4.Maximum = 255;
			this.knobControl4.Minimum = 0;
			this.knobControl4.Name = "knobControl4";
			this.knobControl4.ShowLargeScale = true;
			this.knobControl4.ShowSmallScale = false;
			this.knobControl4.Size = new System.Drawing.Size(64, 56);
			this.knobControl4.SmallChange = 1;
			this.knobControl4.Step = 1;
			this.knobControl4.TabIndex = 13;
			this.knobControl4.Value = 0;
			this.knobControl4.ValueChanged += new KnobControl.ValueChangedEventHandler(this.knobControl4_ValueChanged_1);
			// 
			// hue_label
			// 
			this.hue_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.hue_label.Location = new System.Drawing.Point(248, 56);
			this.hue_label.Name = "hue_label";
			this.hue_label.Size = new System.Drawing.Size(40, 16);
			this.hue_label.TabIndex = 0;
			this.hue_label.Text = "Hue";
			this.hue_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1
			// 
			this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox1.Location = new System.Drawing.Point(8, 72);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(112, 16);
			this.checkBox1.TabIndex = 15;
			this.checkBox1.Text = "Auto brightness";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox2.Location = new System.Drawing.Point(104, 72);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(120, 16);
			this.checkBox2.TabIndex = 16;
			this.checkBox2.Text = "Night compensate";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// threshold_tune_checkbox
			// 
			this.threshold_tune_checkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.threshold_tune_checkbox.Location = new System.Drawing.Point(80, 160);
			this.threshold_tune_checkbox.Name = "threshold_tune_checkbox";
			this.threshold_tune_checkbox.Size = new System.Drawing.Size(96, 16);
			this.threshold_tune_checkbox.TabIndex = 32;
			this.threshold_tune_checkbox.Text = "Threshold tune";
			this.threshold_tune_checkbox.CheckedChanged += new System.EventHandler(this.threshold_tune_checkbox_CheckedChanged);
			// 
			// noise_tune_checkBox
			// 
			this.noise_tune_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noise_tune_checkBox.Location = new System.Drawing.Point(168, 160);
			this.noise_tune_checkBox.Name = "noise_tune_checkBox";
			this.noise_tune_checkBox.Size = new System.Drawing.Size(72, 16);
			this.noise_tune_checkBox.TabIndex = 30;
			this.noise_tune_checkBox.Text = "Noise tune";
			this.noise_tune_checkBox.CheckedChanged += new System.EventHandler(this.noise_tune_checkBox_CheckedChanged);
			// 
			// output_all_checkBox
			// 
			this.output_all_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.output_all_checkBox.Location = new System.Drawing.Point(16, 40);
			this.output_all_checkBox.Name = "output_all_checkBox";
			this.output_all_checkBox.Size = new System.Drawing.Size(96, 16);
			this.output_all_checkBox.TabIndex = 23;
			this.output_all_checkBox.Text = "All";
			this.output_all_checkBox.CheckedChanged += new System.EventHandler(this.output_all_checkBox_CheckedChanged);
			// 
			// output_motion_checkBox
			// 
			this.output_motion_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.output_motion_checkBox.Location = new System.Drawing.Point(16, 56);
			this.output_motion_checkBox.Name = "output_motion_checkBox";
			this.output_motion_checkBox.Size = new System.Drawing.Size(96, 16);
			this.output_motion_checkBox.TabIndex = 25;
			this.output_motion_checkBox.Text = "Motion";
			this.output_motion_checkBox.CheckedChanged += new System.EventHandler(this.output_motion_checkBox_CheckedChanged);
			// 
			// webcam_motion_checkBox
			// 
			this.webcam_motion_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.webcam_motion_checkBox.Location = new System.Drawing.Point(240, 72);
			this.webcam_motion_checkBox.Name = "webcam_motion_checkBox";
			this.webcam_motion_checkBox.Size = new System.Drawing.Size(96, 16);
			this.webcam_motion_checkBox.TabIndex = 6;
			this.webcam_motion_checkBox.Text = "Webcam motion";
			this.webcam_motion_checkBox.CheckedChanged += new System.EventHandler(this.webcam_motion_checkBox_CheckedChanged);
			// 
			// quality_knobControl
			// 
			this.quality_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.quality_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.quality_knobControl.LargeChange = 10;
			this.quality_knobControl.Location = new System.Drawing.Point(8, 8);
			this.quality_knobControl.Maximum = 100;
			this.quality_knobControl.Minimum = 1;
			this.quality_knobControl.Name = "quality_knobControl";
			this.quality_knobControl.ShowLargeScale = true;
			this.quality_knobControl.ShowSmallScale = false;
			this.quality_knobControl.Size = new System.Drawing.Size(64, 56);
			this.quality_knobControl.SmallChange = 1;
			this.quality_knobControl.Step = 1;
			this.quality_knobControl.TabIndex = 1;
			this.quality_knobControl.Value = 0;
			this.quality_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.quality_knobControl_ValueChanged);
			// 
			// quality_label
			// 
			this.quality_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quality_label.Location = new System.Drawing.Point(0, 56);
			this.quality_label.Name = "quality_label";
			this.quality_label.Size = new System.Drawing.Size(80, 16);
			this.quality_label.TabIndex = 0;
			this.quality_label.Text = "Output Quality";
			this.quality_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// webcam_quality_knobControl
			// 
			this.webcam_quality_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.webcam_quality_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.webcam_quality_knobControl.LargeChange = 10;
			this.webcam_quality_knobControl.Location = new System.Drawing.Point(168, 8);
			this.webcam_quality_knobControl.Maximum = 100;
			this.webcam_quality_knobControl.Minimum = 1;
			this.webcam_quality_knobControl.Name = "webcam_quality_knobControl";
			this.webcam_quality_knobControl.ShowLargeScale = true;
			this.webcam_quality_knobControl.ShowSmallScale = false;
			this.webcam_quality_knobControl.Size = new System.Drawing.Size(64, 56);
			this.webcam_quality_knobControl.SmallChange = 1;
			this.webcam_quality_knobControl.Step = 1;
			this.webcam_quality_knobControl.TabIndex = 3;
			this.webcam_quality_knobControl.Value = 0;
			this.webcam_quality_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.webcam_quality_knobControl_ValueChanged);
			// 
			// webcam_quality_label
			// 
			this.webcam_quality_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.webcam_quality_label.Location = new System.Drawing.Point(168, 56);
			this.webcam_quality_label.Name = "webcam_quality_label";
			this.webcam_quality_label.Size = new System.Drawing.Size(48, 24);
			this.webcam_quality_label.TabIndex = 0;
			this.webcam_quality_label.Text = "WebCam Quality";
			this.webcam_quality_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// framerate_knobControl
			// 
			this.framerate_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.framerate_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.framerate_knobControl.LargeChange = 10;
			this.framerate_knobControl.Location = new System.Drawing.Point(88, 8);
			this.framerate_knobControl.Maximum = 100;
			this.framerate_knobControl.Minimum = 1;
			this.framerate_knobControl.Name = "framerate_knobControl";
			this.framerate_knobControl.ShowLargeScale = true;
			this.framerate_knobControl.ShowSmallScale = false;
			this.framerate_knobControl.Size = new System.Drawing.Size(64, 56);
			this.framerate_knobControl.SmallChange = 1;
			this.framerate_knobControl.Step = 1;
			this.framerate_knobControl.TabIndex = 2;
			this.framerate_knobControl.Value = 0;
			this.framerate_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.framerate_knobControl_ValueChanged);
			// 
			// framerate_label
			// 
			this.framerate_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.framerate_label.Location = new System.Drawing.Point(80, 56);
			this.framerate_label.Name = "framerate_label";
			this.framerate_label.Size = new System.Drawing.Size(64, 16);
			this.framerate_label.TabIndex = 0;
			this.framerate_label.Text = "Framerate";
			this.framerate_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// webcam_maxrate_knobControl
			// 
			this.webcam_maxrate_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.webcam_maxrate_knobControl.LargeChange = 10;
			this.webcam_maxrate_knobControl.Location = new System.Drawing.Point(248, 8);
			this.webcam_maxrate_knobControl.Maximum = 100;
			this.webcam_maxrate_knobControl.Minimum = 1;
			this.webcam_maxrate_knobControl.Name = "webcam_maxrate_knobControl";
			this.webcam_maxrate_knobControl.ShowLargeScale = true;
			this.webcam_maxrate_knobControl.ShowSmallScale = false;
			this.webcam_maxrate_knobControl.Size = new System.Drawing.Size(64, 56);
			this.webcam_maxrate_knobControl.SmallChange = 1;
			this.webcam_maxrate_knobControl.Step = 1;
			this.webcam_maxrate_knobControl.TabIndex = 4;
			this.webcam_maxrate_knobControl.Value = 0;
			this.webcam_maxrate_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.webcam_maxrate_knobControl_ValueChanged);
			this.webcam_maxrate_knobControl.Enter += new System.EventHandler(this.webcam_maxrate_knobControl_Enter);
			// 
			// webcam_framerate_label
			// 
			this.webcam_framerate_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.webcam_framerate_label.Location = new System.Drawing.Point(232, 56);
			this.webcam_framerate_label.Name = "webcam_framerate_label";
			this.webcam_framerate_label.Size = new System.Drawing.Size(96, 24);
			this.webcam_framerate_label.TabIndex = 0;
			this.webcam_framerate_label.Text = "WebCam Framerate";
			this.webcam_framerate_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.webcam_framerate_label.Enter += new System.EventHandler(this.webcam_framerate_label_Enter);
			// 
			// lightswitch_knobControl
			// 
			this.lightswitch_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.lightswitch_knobControl.LargeChange = 10;
			this.lightswitch_knobControl.Location = new System.Drawing.Point(8, 96);
			this.lightswitch_knobControl.Maximum = 100;
			this.lightswitch_knobControl.Minimum = 0;
			this.lightswitch_knobControl.Name = "lightswitch_knobControl";
			this.lightswitch_knobControl.ShowLargeScale = true;
			this.lightswitch_knobControl.ShowSmallScale = false;
			this.lightswitch_knobControl.Size = new System.Drawing.Size(64, 56);
			this.lightswitch_knobControl.SmallChange = 1;
			this.lightswitch_knobControl.Step = 1;
			this.lightswitch_knobControl.TabIndex = 28;
			this.lightswitch_knobControl.Value = 0;
			this.lightswitch_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.lightswitch_knobControl_ValueChanged);
			// 
			// lightswitch_label
			// 
			this.lightswitch_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lightswitch_label.Location = new System.Drawing.Point(8, 144);
			this.lightswitch_label.Name = "lightswitch_label";
			this.lightswitch_label.Size = new System.Drawing.Size(56, 16);
			this.lightswitch_label.TabIndex = 0;
			this.lightswitch_label.Text = "lightswitch";
			this.lightswitch_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// noise_level_knobControl
			// 
			this.noise_level_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.noise_level_knobControl.LargeChange = 20;
			this.noise_level_knobControl.Location = new System.Drawing.Point(160, 96);
			this.noise_level_knobControl.Maximum = 255;
			this.noise_level_knobControl.Minimum = 1;
			this.noise_level_knobControl.Name = "noise_level_knobControl";
			this.noise_level_knobControl.ShowLargeScale = true;
			this.noise_level_knobControl.ShowSmallScale = false;
			this.noise_level_knobControl.Size = new System.Drawing.Size(64, 56);
			this.noise_level_knobControl.SmallChange = 1;
			this.noise_level_knobControl.Step = 1;
			this.noise_level_knobControl.TabIndex = 29;
			this.noise_level_knobControl.Value = 0;
			this.noise_level_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.noise_level_knobControl_ValueChanged);
			// 
			// noise_level_label
			// 
			this.noise_level_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noise_level_label.Location = new System.Drawing.Point(160, 144);
			this.noise_level_label.Name = "noise_level_label";
			this.noise_level_label.Size = new System.Drawing.Size(56, 16);
			this.noise_level_label.TabIndex = 0;
			this.noise_level_label.Text = "noise level";
			this.noise_level_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// threshold_knobControl
			// 
			this.threshold_knobControl.BackColor = System.Drawing.SystemColors.Control;
			this.threshold_knobControl.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.threshold_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.threshold_knobControl.LargeChange = 300;
			this.threshold_knobControl.Location = new System.Drawing.Point(80, 96);
			this.threshold_knobControl.Maximum = 8000;
			this.threshold_knobControl.Minimum = 1;
			this.threshold_knobControl.Name = "threshold_knobControl";
			this.threshold_knobControl.ShowLargeScale = true;
			this.threshold_knobControl.ShowSmallScale = false;
			this.threshold_knobControl.Size = new System.Drawing.Size(64, 56);
			this.threshold_knobControl.SmallChange = 50;
			this.threshold_knobControl.Step = 1;
			this.threshold_knobControl.TabIndex = 31;
			this.threshold_knobControl.Value = 0;
			this.threshold_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.threshold_knobControl_ValueChanged);
			// 
			// threshold_label
			// 
			this.threshold_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.threshold_label.Location = new System.Drawing.Point(80, 144);
			this.threshold_label.Name = "threshold_label";
			this.threshold_label.Size = new System.Drawing.Size(56, 16);
			this.threshold_label.TabIndex = 0;
			this.threshold_label.Text = "Threshold";
			this.threshold_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pre_capture_knobControl
			// 
			this.pre_capture_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pre_capture_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.pre_capture_knobControl.LargeChange = 2;
			this.pre_capture_knobControl.Location = new System.Drawing.Point(8, 96);
			this.pre_capture_knobControl.Maximum = 10;
			this.pre_capture_knobControl.Minimum = 0;
			this.pre_capture_knobControl.Name = "pre_capture_knobControl";
			this.pre_capture_knobControl.ShowLargeScale = false;
			this.pre_capture_knobControl.ShowSmallScale = true;
			this.pre_capture_knobControl.Size = new System.Drawing.Size(64, 56);
			this.pre_capture_knobControl.SmallChange = 1;
			this.pre_capture_knobControl.Step = 1;
			this.pre_capture_knobControl.TabIndex = 17;
			this.pre_capture_knobControl.Value = 0;
			this.pre_capture_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.pre_capture_knobControl_ValueChanged);
			// 
			// post_capture_knobControl
			// 
			this.post_capture_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.post_capture_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.post_capture_knobControl.LargeChange = 10;
			this.post_capture_knobControl.Location = new System.Drawing.Point(88, 96);
			this.post_capture_knobControl.Maximum = 100;
			this.post_capture_knobControl.Minimum = 0;
			this.post_capture_knobControl.Name = "post_capture_knobControl";
			this.post_capture_knobControl.ShowLargeScale = true;
			this.post_capture_knobControl.ShowSmallScale = false;
			this.post_capture_knobControl.Size = new System.Drawing.Size(64, 56);
			this.post_capture_knobControl.SmallChange = 1;
			this.post_capture_knobControl.Step = 1;
			this.post_capture_knobControl.TabIndex = 18;
			this.post_capture_knobControl.Value = 0;
			this.post_capture_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.post_capture_knobControl_ValueChanged);
			// 
			// pre_capture_label
			// 
			this.pre_capture_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pre_capture_label.Location = new System.Drawing.Point(8, 144);
			this.pre_capture_label.Name = "pre_capture_label";
			this.pre_capture_label.Size = new System.Drawing.Size(56, 16);
			this.pre_capture_label.TabIndex = 0;
			this.pre_capture_label.Text = "Pre capture";
			this.pre_capture_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// post_capture_label
			// 
			this.post_capture_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.post_capture_label.Location = new System.Drawing.Point(80, 144);
			this.post_capture_label.Name = "post_capture_label";
			this.post_capture_label.Size = new System.Drawing.Size(64, 16);
			this.post_capture_label.TabIndex = 0;
			this.post_capture_label.Text = "Post capture";
			this.post_capture_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// roundrobin_frames_knobControl
			// 
			this.roundrobin_frames_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.roundrobin_frames_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.roundrobin_frames_knobControl.LargeChange = 5;
			this.roundrobin_frames_knobControl.Location = new System.Drawing.Point(400, 8);
			this.roundrobin_frames_knobControl.Maximum = 50;
			this.roundrobin_frames_knobControl.Minimum = 1;
			this.roundrobin_frames_knobControl.Name = "roundrobin_frames_knobControl";
			this.roundrobin_frames_knobControl.ShowLargeScale = true;
			this.roundrobin_frames_knobControl.ShowSmallScale = false;
			this.roundrobin_frames_knobControl.Size = new System.Drawing.Size(64, 56);
			this.roundrobin_frames_knobControl.SmallChange = 1;
			this.roundrobin_frames_knobControl.Step = 1;
			this.roundrobin_frames_knobControl.TabIndex = 33;
			this.roundrobin_frames_knobControl.Value = 0;
			this.roundrobin_frames_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.roundrobin_frames_knobControl_ValueChanged);
			// 
			// roundrobin_frames_label
			// 
			this.roundrobin_frames_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.roundrobin_frames_label.Location = new System.Drawing.Point(392, 56);
			this.roundrobin_frames_label.Name = "roundrobin_frames_label";
			this.roundrobin_frames_label.Size = new System.Drawing.Size(64, 24);
			this.roundrobin_frames_label.TabIndex = 0;
			this.roundrobin_frames_label.Text = "Round  Robin Frames";
			this.roundrobin_frames_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// roundrobin_skip_knobControl
			// 
			this.roundrobin_skip_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.roundrobin_skip_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.roundrobin_skip_knobControl.LargeChange = 1;
			this.roundrobin_skip_knobControl.Location = new System.Drawing.Point(480, 8);
			this.roundrobin_skip_knobControl.Maximum = 10;
			this.roundrobin_skip_knobControl.Minimum = 1;
			this.roundrobin_skip_knobControl.Name = "roundrobin_skip_knobControl";
			this.roundrobin_skip_knobControl.ShowLargeScale = true;
			this.roundrobin_skip_knobControl.ShowSmallScale = false;
			this.roundrobin_skip_knobControl.Size = new System.Drawing.Size(64, 56);
			this.roundrobin_skip_knobControl.SmallChange = 1;
			this.roundrobin_skip_knobControl.Step = 1;
			this.roundrobin_skip_knobControl.TabIndex = 34;
			this.roundrobin_skip_knobControl.Value = 0;
			this.roundrobin_skip_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.roundrobin_skip_knobControl_ValueChanged);
			// 
			// roundrobin_skip_label
			// 
			this.roundrobin_skip_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.roundrobin_skip_label.Location = new System.Drawing.Point(456, 56);
			this.roundrobin_skip_label.Name = "roundrobin_skip_label";
			this.roundrobin_skip_label.Size = new System.Drawing.Size(104, 24);
			this.roundrobin_skip_label.TabIndex = 0;
			this.roundrobin_skip_label.Text = "Round Robin Skip";
			this.roundrobin_skip_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(152, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 36;
			this.label3.Text = "Despeckle Filter";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// despeckle_textBox
			// 
			this.despeckle_textBox.Location = new System.Drawing.Point(152, 208);
			this.despeckle_textBox.MaxLength = 150;
			this.despeckle_textBox.Name = "despeckle_textBox";
			this.despeckle_textBox.Size = new System.Drawing.Size(88, 20);
			this.despeckle_textBox.TabIndex = 35;
			this.despeckle_textBox.Text = "";
			// 
			// minimum_gap_knobControl1
			// 
			this.minimum_gap_knobControl1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.minimum_gap_knobControl1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.minimum_gap_knobControl1.LargeChange = 60;
			this.minimum_gap_knobControl1.Location = new System.Drawing.Point(168, 96);
			this.minimum_gap_knobControl1.Maximum = 600;
			this.minimum_gap_knobControl1.Minimum = 0;
			this.minimum_gap_knobControl1.Name = "minimum_gap_knobControl1";
			this.minimum_gap_knobControl1.ShowLargeScale = true;
			this.minimum_gap_knobControl1.ShowSmallScale = false;
			this.minimum_gap_knobControl1.Size = new System.Drawing.Size(64, 56);
			this.minimum_gap_knobControl1.SmallChange = 1;
			this.minimum_gap_knobControl1.Step = 1;
			this.minimum_gap_knobControl1.TabIndex = 19;
			this.minimum_gap_knobControl1.Value = 0;
			this.minimum_gap_knobControl1.ValueChanged += new KnobControl.ValueChangedEventHandler(this.minimum_gap_knobControl1_ValueChanged);
			// 
			// minimum_gap_label
			// 
			this.minimum_gap_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.minimum_gap_label.Location = new System.Drawing.Point(168, 144);
			this.minimum_gap_label.Name = "minimum_gap_label";
			this.minimum_gap_label.Size = new System.Drawing.Size(64, 16);
			this.minimum_gap_label.TabIndex = 0;
			this.minimum_gap_label.Text = "Minimum gap";
			this.minimum_gap_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.rotate_label);
			this.panel3.Controls.Add(this.noise_tune_checkBox);
			this.panel3.Controls.Add(this.threshold_tune_checkbox);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.checkBox2);
			this.panel3.Controls.Add(this.threshold_label);
			this.panel3.Controls.Add(this.noise_level_label);
			this.panel3.Controls.Add(this.lightswitch_label);
			this.panel3.Controls.Add(this.brightness_label);
			this.panel3.Controls.Add(this.contrast_label);
			this.panel3.Controls.Add(this.saturation_label);
			this.panel3.Controls.Add(this.hue_label);
			this.panel3.Controls.Add(this.Rknob);
			this.panel3.Controls.Add(this.Bknob);
			this.panel3.Controls.Add(this.GKnob);
			this.panel3.Controls.Add(this.knobControl4);
			this.panel3.Controls.Add(this.checkBox1);
			this.panel3.Controls.Add(this.lightswitch_knobControl);
			this.panel3.Controls.Add(this.noise_level_knobControl);
			this.panel3.Controls.Add(this.threshold_knobControl);
			this.panel3.Controls.Add(this.smart_mask_speed_knobControl);
			this.panel3.Controls.Add(this.despeckle_textBox);
			this.panel3.Controls.Add(this.button_DeSpeckle);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.rotate_knobControl);
			this.panel3.Controls.Add(this.low_cpu_knobControl);
			this.panel3.Location = new System.Drawing.Point(320, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(304, 240);
			this.panel3.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(80, 224);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Low CPU";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// rotate_label
			// 
			this.rotate_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rotate_label.Location = new System.Drawing.Point(16, 224);
			this.rotate_label.Name = "rotate_label";
			this.rotate_label.Size = new System.Drawing.Size(40, 16);
			this.rotate_label.TabIndex = 0;
			this.rotate_label.Text = "Rotate";
			this.rotate_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(224, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 24);
			this.label4.TabIndex = 11;
			this.label4.Text = "Smart Mask Speed";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// smart_mask_speed_knobControl
			// 
			this.smart_mask_speed_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.smart_mask_speed_knobControl.LargeChange = 1;
			this.smart_mask_speed_knobControl.Location = new System.Drawing.Point(240, 96);
			this.smart_mask_speed_knobControl.Maximum = 10;
			this.smart_mask_speed_knobControl.Minimum = 0;
			this.smart_mask_speed_knobControl.Name = "smart_mask_speed_knobControl";
			this.smart_mask_speed_knobControl.ShowLargeScale = true;
			this.smart_mask_speed_knobControl.ShowSmallScale = false;
			this.smart_mask_speed_knobControl.Size = new System.Drawing.Size(64, 56);
			this.smart_mask_speed_knobControl.SmallChange = 1;
			this.smart_mask_speed_knobControl.Step = 1;
			this.smart_mask_speed_knobControl.TabIndex = 10;
			this.smart_mask_speed_knobControl.Value = 0;
			this.smart_mask_speed_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.smart_mask_speed_knobControl_ValueChanged);
			// 
			// button_DeSpeckle
			// 
			this.button_DeSpeckle.Location = new System.Drawing.Point(248, 208);
			this.button_DeSpeckle.Name = "button_DeSpeckle";
			this.button_DeSpeckle.Size = new System.Drawing.Size(40, 16);
			this.button_DeSpeckle.TabIndex = 37;
			this.button_DeSpeckle.Text = "Set";
			this.button_DeSpeckle.Click += new System.EventHandler(this.button_DeSpeckle_Click);
			// 
			// rotate_knobControl
			// 
			this.rotate_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rotate_knobControl.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.rotate_knobControl.LargeChange = 1;
			this.rotate_knobControl.Location = new System.Drawing.Point(8, 176);
			this.rotate_knobControl.Maximum = 270;
			this.rotate_knobControl.Minimum = 0;
			this.rotate_knobControl.Name = "rotate_knobControl";
			this.rotate_knobControl.ShowLargeScale = true;
			this.rotate_knobControl.ShowSmallScale = false;
			this.rotate_knobControl.Size = new System.Drawing.Size(64, 56);
			this.rotate_knobControl.SmallChange = 1;
			this.rotate_knobControl.Step = 90;
			this.rotate_knobControl.TabIndex = 14;
			this.rotate_knobControl.Value = 0;
			this.rotate_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.rotate_knobControl_ValueChanged);
			// 
			// low_cpu_knobControl
			// 
			this.low_cpu_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.low_cpu_knobControl.LargeChange = 10;
			this.low_cpu_knobControl.Location = new System.Drawing.Point(80, 176);
			this.low_cpu_knobControl.Maximum = 100;
			this.low_cpu_knobControl.Minimum = 0;
			this.low_cpu_knobControl.Name = "low_cpu_knobControl";
			this.low_cpu_knobControl.ShowLargeScale = true;
			this.low_cpu_knobControl.ShowSmallScale = false;
			this.low_cpu_knobControl.Size = new System.Drawing.Size(64, 56);
			this.low_cpu_knobControl.SmallChange = 1;
			this.low_cpu_knobControl.Step = 1;
			this.low_cpu_knobControl.TabIndex = 5;
			this.low_cpu_knobControl.Value = 0;
			this.low_cpu_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.low_cpu_knobControl_ValueChanged);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.Controls.Add(this.button2);
			this.panel4.Controls.Add(this.roundrobin_frames_label);
			this.panel4.Controls.Add(this.webcam_motion_checkBox);
			this.panel4.Controls.Add(this.label5);
			this.panel4.Controls.Add(this.webcam_limit_knobControl);
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Controls.Add(this.minimum_gap_label);
			this.panel4.Controls.Add(this.minimum_motion_frames_label);
			this.panel4.Controls.Add(this.pre_capture_label);
			this.panel4.Controls.Add(this.post_capture_label);
			this.panel4.Controls.Add(this.webcam_framerate_label);
			this.panel4.Controls.Add(this.roundrobin_skip_label);
			this.panel4.Controls.Add(this.webcam_quality_label);
			this.panel4.Controls.Add(this.quality_label);
			this.panel4.Controls.Add(this.framerate_label);
			this.panel4.Controls.Add(this.quality_knobControl);
			this.panel4.Controls.Add(this.framerate_knobControl);
			this.panel4.Controls.Add(this.webcam_quality_knobControl);
			this.panel4.Controls.Add(this.webcam_maxrate_knobControl);
			this.panel4.Controls.Add(this.roundrobin_frames_knobControl);
			this.panel4.Controls.Add(this.roundrobin_skip_knobControl);
			this.panel4.Controls.Add(this.minimum_gap_knobControl1);
			this.panel4.Controls.Add(this.pre_capture_knobControl);
			this.panel4.Controls.Add(this.post_capture_knobControl);
			this.panel4.Controls.Add(this.minimum_motion_frames_knobControl);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.snapshot_interval_knobControl);
			this.panel4.Controls.Add(this.gap_label);
			this.panel4.Controls.Add(this.gap_knobControl);
			this.panel4.Location = new System.Drawing.Point(0, 240);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(624, 160);
			this.panel4.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(328, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 24);
			this.label5.TabIndex = 37;
			this.label5.Text = "WebCam Limit";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// webcam_limit_knobControl
			// 
			this.webcam_limit_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.webcam_limit_knobControl.LargeChange = 100;
			this.webcam_limit_knobControl.Location = new System.Drawing.Point(328, 8);
			this.webcam_limit_knobControl.Maximum = 5000;
			this.webcam_limit_knobControl.Minimum = 0;
			this.webcam_limit_knobControl.Name = "webcam_limit_knobControl";
			this.webcam_limit_knobControl.ShowLargeScale = true;
			this.webcam_limit_knobControl.ShowSmallScale = false;
			this.webcam_limit_knobControl.Size = new System.Drawing.Size(64, 56);
			this.webcam_limit_knobControl.SmallChange = 1;
			this.webcam_limit_knobControl.Step = 5;
			this.webcam_limit_knobControl.TabIndex = 36;
			this.webcam_limit_knobControl.Value = 0;
			this.webcam_limit_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.webcam_limit_knobControl_ValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBox_output_normal);
			this.groupBox1.Controls.Add(this.output_all_checkBox);
			this.groupBox1.Controls.Add(this.output_motion_checkBox);
			this.groupBox1.Location = new System.Drawing.Point(488, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(128, 80);
			this.groupBox1.TabIndex = 35;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Output";
			// 
			// comboBox_output_normal
			// 
			this.comboBox_output_normal.Items.AddRange(new object[] {
																		"Normal On",
																		"Normal Off",
																		"Normal First",
																		"Normal Best"});
			this.comboBox_output_normal.Location = new System.Drawing.Point(16, 16);
			this.comboBox_output_normal.Name = "comboBox_output_normal";
			this.comboBox_output_normal.Size = new System.Drawing.Size(104, 21);
			this.comboBox_output_normal.TabIndex = 26;
			this.comboBox_output_normal.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_normal_SelectedIndexChanged);
			// 
			// minimum_motion_frames_label
			// 
			this.minimum_motion_frames_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.minimum_motion_frames_label.Location = new System.Drawing.Point(232, 144);
			this.minimum_motion_frames_label.Name = "minimum_motion_frames_label";
			this.minimum_motion_frames_label.Size = new System.Drawing.Size(88, 16);
			this.minimum_motion_frames_label.TabIndex = 0;
			this.minimum_motion_frames_label.Text = "Min motion frames";
			this.minimum_motion_frames_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// minimum_motion_frames_knobControl
			// 
			this.minimum_motion_frames_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.minimum_motion_frames_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.minimum_motion_frames_knobControl.LargeChange = 60;
			this.minimum_motion_frames_knobControl.Location = new System.Drawing.Point(248, 96);
			this.minimum_motion_frames_knobControl.Maximum = 600;
			this.minimum_motion_frames_knobControl.Minimum = 0;
			this.minimum_motion_frames_knobControl.Name = "minimum_motion_frames_knobControl";
			this.minimum_motion_frames_knobControl.ShowLargeScale = true;
			this.minimum_motion_frames_knobControl.ShowSmallScale = false;
			this.minimum_motion_frames_knobControl.Size = new System.Drawing.Size(64, 56);
			this.minimum_motion_frames_knobControl.SmallChange = 1;
			this.minimum_motion_frames_knobControl.Step = 1;
			this.minimum_motion_frames_knobControl.TabIndex = 20;
			this.minimum_motion_frames_knobControl.Value = 0;
			this.minimum_motion_frames_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.minimum_motion_frames_knobControl_ValueChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(384, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 24);
			this.label2.TabIndex = 0;
			this.label2.Text = "Snapshot interval";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// snapshot_interval_knobControl
			// 
			this.snapshot_interval_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.snapshot_interval_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.snapshot_interval_knobControl.LargeChange = 60;
			this.snapshot_interval_knobControl.Location = new System.Drawing.Point(400, 96);
			this.snapshot_interval_knobControl.Maximum = 600;
			this.snapshot_interval_knobControl.Minimum = 0;
			this.snapshot_interval_knobControl.Name = "snapshot_interval_knobControl";
			this.snapshot_interval_knobControl.ShowLargeScale = true;
			this.snapshot_interval_knobControl.ShowSmallScale = false;
			this.snapshot_interval_knobControl.Size = new System.Drawing.Size(64, 56);
			this.snapshot_interval_knobControl.SmallChange = 1;
			this.snapshot_interval_knobControl.Step = 1;
			this.snapshot_interval_knobControl.TabIndex = 22;
			this.snapshot_interval_knobControl.Value = 0;
			this.snapshot_interval_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.snapshot_interval_knobControl_ValueChanged);
			// 
			// gap_label
			// 
			this.gap_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gap_label.Location = new System.Drawing.Point(344, 144);
			this.gap_label.Name = "gap_label";
			this.gap_label.Size = new System.Drawing.Size(24, 16);
			this.gap_label.TabIndex = 0;
			this.gap_label.Text = "Gap";
			this.gap_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gap_knobControl
			// 
			this.gap_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gap_knobControl.ImeMode = System.Windows.Forms.ImeMode.On;
			this.gap_knobControl.LargeChange = 60;
			this.gap_knobControl.Location = new System.Drawing.Point(328, 96);
			this.gap_knobControl.Maximum = 600;
			this.gap_knobControl.Minimum = 0;
			this.gap_knobControl.Name = "gap_knobControl";
			this.gap_knobControl.ShowLargeScale = true;
			this.gap_knobControl.ShowSmallScale = false;
			this.gap_knobControl.Size = new System.Drawing.Size(64, 56);
			this.gap_knobControl.SmallChange = 1;
			this.gap_knobControl.Step = 1;
			this.gap_knobControl.TabIndex = 21;
			this.gap_knobControl.Value = 0;
			this.gap_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.gap_knobControl_ValueChanged);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.camera_menuItem,
																					  this.menuItem_Format,
																					  this.menuItem_Resolution,
																					  this.menuItem_Mask,
																					  this.menuItem_SQL_Logoptions,
																					  this.menuItem_Other});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem11,
																					  this.menuItem4,
																					  this.menuItem_SaveToDisk,
																					  this.menuItem_LoadSettings,
																					  this.menuItem5,
																					  this.menuItem_TakeSnapShot,
																					  this.menuItem_MakeMovie,
																					  this.menuItem6,
																					  this.menuItem13,
																					  this.menuItemStopStream,
																					  this.menuItem7,
																					  this.menuItem_ShowDebug,
																					  this.menuItem2,
																					  this.menuItem_File_Exit});
			this.menuItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.menuItem1.Text = "File";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 0;
			this.menuItem11.Text = "Askl Motion to save all configuration changes";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// menuItem_SaveToDisk
			// 
			this.menuItem_SaveToDisk.Index = 2;
			this.menuItem_SaveToDisk.Text = "Save Current settings to disk";
			this.menuItem_SaveToDisk.Click += new System.EventHandler(this.menuItem_SaveToDisk_Click);
			// 
			// menuItem_LoadSettings
			// 
			this.menuItem_LoadSettings.Index = 3;
			this.menuItem_LoadSettings.Text = "Load Settings from Disk";
			this.menuItem_LoadSettings.Click += new System.EventHandler(this.menuItem_LoadSettings_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 4;
			this.menuItem5.Text = "-";
			// 
			// menuItem_TakeSnapShot
			// 
			this.menuItem_TakeSnapShot.Index = 5;
			this.menuItem_TakeSnapShot.Text = "Ask Motion to take a Snapshot";
			this.menuItem_TakeSnapShot.Click += new System.EventHandler(this.menuItem_TakeSnapShot_Click);
			// 
			// menuItem_MakeMovie
			// 
			this.menuItem_MakeMovie.Index = 6;
			this.menuItem_MakeMovie.Text = "Ask Motion to Make Movie";
			this.menuItem_MakeMovie.Click += new System.EventHandler(this.menuItem_MakeMovie_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 7;
			this.menuItem6.Text = "-";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 8;
			this.menuItem13.Text = "Ask Motion to Restart ";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItemStopStream
			// 
			this.menuItemStopStream.Index = 9;
			this.menuItemStopStream.Text = "Stop  MJPEG Stream";
			this.menuItemStopStream.Click += new System.EventHandler(this.menuItemStopStream_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 10;
			this.menuItem7.Text = "-";
			// 
			// menuItem_File_Exit
			// 
			this.menuItem_File_Exit.Index = 13;
			this.menuItem_File_Exit.Text = "Exit";
			this.menuItem_File_Exit.Click += new System.EventHandler(this.menuItem_File_Exit_Click);
			// 
			// menuItem_ShowDebug
			// 
			this.menuItem_ShowDebug.Index = 11;
			this.menuItem_ShowDebug.Text = "Show Messages";
			this.menuItem_ShowDebug.Click += new System.EventHandler(this.menuItem_ShowDebug_Click);
			// 
			// camera_menuItem
			// 
			this.camera_menuItem.Index = 1;
			this.camera_menuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.camera_menuItem.Text = "Camera";
			// 
			// menuItem_Format
			// 
			this.menuItem_Format.Index = 2;
			this.menuItem_Format.Text = "Format";
			this.menuItem_Format.Click += new System.EventHandler(this.menuItem_Format_Click);
			// 
			// menuItem_Resolution
			// 
			this.menuItem_Resolution.Index = 3;
			this.menuItem_Resolution.Text = "Resolution";
			// 
			// menuItem_Mask
			// 
			this.menuItem_Mask.Index = 4;
			this.menuItem_Mask.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_MaskClear,
																						  this.menuItem_MaskSave,
																						  this.menuItem_MaskLoad});
			this.menuItem_Mask.Text = "Mask";
			// 
			// menuItem_MaskClear
			// 
			this.menuItem_MaskClear.Index = 0;
			this.menuItem_MaskClear.Text = "Clear";
			this.menuItem_MaskClear.Click += new System.EventHandler(this.menuItem_MaskClear_Click);
			// 
			// menuItem_MaskSave
			// 
			this.menuItem_MaskSave.Index = 1;
			this.menuItem_MaskSave.Text = "Save ";
			this.menuItem_MaskSave.Click += new System.EventHandler(this.menuItem_MaskSave_Click);
			// 
			// menuItem_MaskLoad
			// 
			this.menuItem_MaskLoad.Index = 2;
			this.menuItem_MaskLoad.Text = "Load";
			// 
			// menuItem_SQL_Logoptions
			// 
			this.menuItem_SQL_Logoptions.Index = 5;
			this.menuItem_SQL_Logoptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.sql_log_image_menuItem,
																									this.sql_log_snapshot_menuItem,
																									this.sql_log_mpeg_menuItem,
																									this.sql_log_timelapse_menuItem,
																									this.menuItem8});
			this.menuItem_SQL_Logoptions.Text = "SQL log options";
			// 
			// sql_log_image_menuItem
			// 
			this.sql_log_image_menuItem.Index = 0;
			this.sql_log_image_menuItem.Text = "Log image";
			this.sql_log_image_menuItem.Click += new System.EventHandler(this.sql_log_image_menuItem_Click);
			// 
			// sql_log_snapshot_menuItem
			// 
			this.sql_log_snapshot_menuItem.Index = 1;
			this.sql_log_snapshot_menuItem.Text = "Log snapshot";
			this.sql_log_snapshot_menuItem.Click += new System.EventHandler(this.sql_log_snapshot_menuItem_Click);
			// 
			// sql_log_mpeg_menuItem
			// 
			this.sql_log_mpeg_menuItem.Index = 2;
			this.sql_log_mpeg_menuItem.Text = "Log mpeg";
			this.sql_log_mpeg_menuItem.Click += new System.EventHandler(this.sql_log_mpeg_menuItem_Click);
			// 
			// sql_log_timelapse_menuItem
			// 
			this.sql_log_timelapse_menuItem.Index = 3;
			this.sql_log_timelapse_menuItem.Text = "Log timelapse";
			this.sql_log_timelapse_menuItem.Click += new System.EventHandler(this.sql_log_timelapse_menuItem_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 4;
			this.menuItem8.Text = "-";
			// 
			// menuItem_Other
			// 
			this.menuItem_Other.Index = 6;
			this.menuItem_Other.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem_Quiet,
																							this.menuItem_Text_Changes,
																							this.menuItem_Locate,
																							this.menuItem_PPM_Format,
																							this.menuItem_webcam_localhost});
			this.menuItem_Other.Text = "Other options";
			this.menuItem_Other.Click += new System.EventHandler(this.menuItem_Other_Click);
			// 
			// menuItem_Quiet
			// 
			this.menuItem_Quiet.Index = 0;
			this.menuItem_Quiet.Text = "Quiet";
			this.menuItem_Quiet.Click += new System.EventHandler(this.menuItem_Quiet_Click);
			// 
			// menuItem_Text_Changes
			// 
			this.menuItem_Text_Changes.Index = 1;
			this.menuItem_Text_Changes.Text = "Text Changes";
			this.menuItem_Text_Changes.Click += new System.EventHandler(this.menuItem_Text_Changes_Click);
			// 
			// menuItem_Locate
			// 
			this.menuItem_Locate.Index = 2;
			this.menuItem_Locate.Text = "Locate";
			this.menuItem_Locate.Click += new System.EventHandler(this.menuItem_Locate_Click);
			// 
			// menuItem_PPM_Format
			// 
			this.menuItem_PPM_Format.Index = 3;
			this.menuItem_PPM_Format.Text = "PPM Format";
			this.menuItem_PPM_Format.Click += new System.EventHandler(this.menuItem_PPM_Format_Click);
			// 
			// menuItem_webcam_localhost
			// 
			this.menuItem_webcam_localhost.Index = 4;
			this.menuItem_webcam_localhost.Text = "WebCam LocalHost";
			this.menuItem_webcam_localhost.Click += new System.EventHandler(this.menuItem_webcam_localhost_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(320, 240);
			this.pictureBox1.TabIndex = 59;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 755);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(896, 22);
			this.statusBar1.TabIndex = 60;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.button_track_port_set);
			this.panel1.Controls.Add(this.textBox_track_port);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.comboBox_track_type);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.track_stepsize_knobControl);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.track_speed_knobControl);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.track_motorx_knobControl);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.track_maxx_knobControl);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.track_iomojo_id_knobControl);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.comboBox_ffmpeg_video_codec);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.ffmpeg_variable_bitrate_knobControl);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.comboBox_ffmpeg_timelapse_mode);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.ffmpeg_timelapse_knobControl);
			this.panel1.Controls.Add(this.checkBox_ffmpeg_cap_new);
			this.panel1.Controls.Add(this.checkBox_ffmpeg_cap_motion);
			this.panel1.Controls.Add(this.ffmpeg_bps_knobControl);
			this.panel1.Controls.Add(this.max_mpeg_time_knobControl);
			this.panel1.Location = new System.Drawing.Point(0, 408);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(624, 160);
			this.panel1.TabIndex = 0;
			// 
			// ffmpeg_bps_knobControl
			// 
			this.ffmpeg_bps_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ffmpeg_bps_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ffmpeg_bps_knobControl.LargeChange = 1000;
			this.ffmpeg_bps_knobControl.Location = new System.Drawing.Point(8, 8);
			this.ffmpeg_bps_knobControl.Maximum = 9999999;
			this.ffmpeg_bps_knobControl.Minimum = 0;
			this.ffmpeg_bps_knobControl.Name = "ffmpeg_bps_knobControl";
			this.ffmpeg_bps_knobControl.ShowLargeScale = true;
			this.ffmpeg_bps_knobControl.ShowSmallScale = false;
			this.ffmpeg_bps_knobControl.Size = new System.Drawing.Size(64, 56);
			this.ffmpeg_bps_knobControl.SmallChange = 1000;
			this.ffmpeg_bps_knobControl.Step = 1000;
			this.ffmpeg_bps_knobControl.TabIndex = 2;
			this.ffmpeg_bps_knobControl.Value = 0;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 38;
			this.label6.Text = "ffmpeg bps";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox_ffmpeg_cap_motion
			// 
			this.checkBox_ffmpeg_cap_motion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox_ffmpeg_cap_motion.Location = new System.Drawing.Point(504, 40);
			this.checkBox_ffmpeg_cap_motion.Name = "checkBox_ffmpeg_cap_motion";
			this.checkBox_ffmpeg_cap_motion.TabIndex = 39;
			this.checkBox_ffmpeg_cap_motion.Text = "ffmpeg cap motion";
			// 
			// checkBox_ffmpeg_cap_new
			// 
			this.checkBox_ffmpeg_cap_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox_ffmpeg_cap_new.Location = new System.Drawing.Point(504, 24);
			this.checkBox_ffmpeg_cap_new.Name = "checkBox_ffmpeg_cap_new";
			this.checkBox_ffmpeg_cap_new.Size = new System.Drawing.Size(96, 16);
			this.checkBox_ffmpeg_cap_new.TabIndex = 40;
			this.checkBox_ffmpeg_cap_new.Text = "ffmpeg cap new";
			// 
			// ffmpeg_timelapse_knobControl
			// 
			this.ffmpeg_timelapse_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ffmpeg_timelapse_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ffmpeg_timelapse_knobControl.LargeChange = 60;
			this.ffmpeg_timelapse_knobControl.Location = new System.Drawing.Point(88, 8);
			this.ffmpeg_timelapse_knobControl.Maximum = 600;
			this.ffmpeg_timelapse_knobControl.Minimum = 0;
			this.ffmpeg_timelapse_knobControl.Name = "ffmpeg_timelapse_knobControl";
			this.ffmpeg_timelapse_knobControl.ShowLargeScale = true;
			this.ffmpeg_timelapse_knobControl.ShowSmallScale = false;
			this.ffmpeg_timelapse_knobControl.Size = new System.Drawing.Size(64, 56);
			this.ffmpeg_timelapse_knobControl.SmallChange = 1;
			this.ffmpeg_timelapse_knobControl.Step = 1;
			this.ffmpeg_timelapse_knobControl.TabIndex = 41;
			this.ffmpeg_timelapse_knobControl.Value = 0;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(80, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 24);
			this.label7.TabIndex = 42;
			this.label7.Text = "ffmpeg timelapse";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// comboBox_ffmpeg_timelapse_mode
			// 
			this.comboBox_ffmpeg_timelapse_mode.Items.AddRange(new object[] {
																				"hourly",
																				"daily",
																				"weekly-sunday",
																				"weekly-monday",
																				"monthly",
																				"manual"});
			this.comboBox_ffmpeg_timelapse_mode.Location = new System.Drawing.Point(408, 16);
			this.comboBox_ffmpeg_timelapse_mode.Name = "comboBox_ffmpeg_timelapse_mode";
			this.comboBox_ffmpeg_timelapse_mode.Size = new System.Drawing.Size(80, 21);
			this.comboBox_ffmpeg_timelapse_mode.TabIndex = 43;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.label8.Location = new System.Drawing.Point(328, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 24);
			this.label8.TabIndex = 44;
			this.label8.Text = "ffmpeg timelapse mode";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ffmpeg_variable_bitrate_knobControl
			// 
			this.ffmpeg_variable_bitrate_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ffmpeg_variable_bitrate_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ffmpeg_variable_bitrate_knobControl.LargeChange = 2;
			this.ffmpeg_variable_bitrate_knobControl.Location = new System.Drawing.Point(168, 8);
			this.ffmpeg_variable_bitrate_knobControl.Maximum = 31;
			this.ffmpeg_variable_bitrate_knobControl.Minimum = 0;
			this.ffmpeg_variable_bitrate_knobControl.Name = "ffmpeg_variable_bitrate_knobControl";
			this.ffmpeg_variable_bitrate_knobControl.ShowLargeScale = true;
			this.ffmpeg_variable_bitrate_knobControl.ShowSmallScale = false;
			this.ffmpeg_variable_bitrate_knobControl.Size = new System.Drawing.Size(64, 56);
			this.ffmpeg_variable_bitrate_knobControl.SmallChange = 1;
			this.ffmpeg_variable_bitrate_knobControl.Step = 1;
			this.ffmpeg_variable_bitrate_knobControl.TabIndex = 45;
			this.ffmpeg_variable_bitrate_knobControl.Value = 0;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(160, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 24);
			this.label9.TabIndex = 46;
			this.label9.Text = "ffmpeg variable bitrate";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// comboBox_ffmpeg_video_codec
			// 
			this.comboBox_ffmpeg_video_codec.Items.AddRange(new object[] {
																			  "mpeg1",
																			  "mpeg4",
																			  "msmpeg4"});
			this.comboBox_ffmpeg_video_codec.Location = new System.Drawing.Point(408, 48);
			this.comboBox_ffmpeg_video_codec.Name = "comboBox_ffmpeg_video_codec";
			this.comboBox_ffmpeg_video_codec.Size = new System.Drawing.Size(80, 21);
			this.comboBox_ffmpeg_video_codec.TabIndex = 47;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.label10.Location = new System.Drawing.Point(344, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 24);
			this.label10.TabIndex = 48;
			this.label10.Text = "ffmpeg video codec";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// max_mpeg_time_knobControl
			// 
			this.max_mpeg_time_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.max_mpeg_time_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.max_mpeg_time_knobControl.LargeChange = 600;
			this.max_mpeg_time_knobControl.Location = new System.Drawing.Point(248, 8);
			this.max_mpeg_time_knobControl.Maximum = 600000;
			this.max_mpeg_time_knobControl.Minimum = 0;
			this.max_mpeg_time_knobControl.Name = "max_mpeg_time_knobControl";
			this.max_mpeg_time_knobControl.ShowLargeScale = true;
			this.max_mpeg_time_knobControl.ShowSmallScale = false;
			this.max_mpeg_time_knobControl.Size = new System.Drawing.Size(64, 56);
			this.max_mpeg_time_knobControl.SmallChange = 60;
			this.max_mpeg_time_knobControl.Step = 60;
			this.max_mpeg_time_knobControl.TabIndex = 49;
			this.max_mpeg_time_knobControl.Value = 0;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(240, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 24);
			this.label11.TabIndex = 50;
			this.label11.Text = "max mpeg time";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// track_iomojo_id_knobControl
			// 
			this.track_iomojo_id_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.track_iomojo_id_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.track_iomojo_id_knobControl.LargeChange = 1000;
			this.track_iomojo_id_knobControl.Location = new System.Drawing.Point(8, 96);
			this.track_iomojo_id_knobControl.Maximum = 9999999;
			this.track_iomojo_id_knobControl.Minimum = 0;
			this.track_iomojo_id_knobControl.Name = "track_iomojo_id_knobControl";
			this.track_iomojo_id_knobControl.ShowLargeScale = true;
			this.track_iomojo_id_knobControl.ShowSmallScale = false;
			this.track_iomojo_id_knobControl.Size = new System.Drawing.Size(64, 56);
			this.track_iomojo_id_knobControl.SmallChange = 1000;
			this.track_iomojo_id_knobControl.Step = 1000;
			this.track_iomojo_id_knobControl.TabIndex = 51;
			this.track_iomojo_id_knobControl.Value = 0;
			this.track_iomojo_id_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.track_iomojo_id_knobControl_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(8, 144);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 52;
			this.label12.Text = "track iomojo id";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// track_maxx_knobControl
			// 
			this.track_maxx_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.track_maxx_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.track_maxx_knobControl.LargeChange = 1000;
			this.track_maxx_knobControl.Location = new System.Drawing.Point(88, 96);
			this.track_maxx_knobControl.Maximum = 9999999;
			this.track_maxx_knobControl.Minimum = 0;
			this.track_maxx_knobControl.Name = "track_maxx_knobControl";
			this.track_maxx_knobControl.ShowLargeScale = true;
			this.track_maxx_knobControl.ShowSmallScale = false;
			this.track_maxx_knobControl.Size = new System.Drawing.Size(64, 56);
			this.track_maxx_knobControl.SmallChange = 1000;
			this.track_maxx_knobControl.Step = 1000;
			this.track_maxx_knobControl.TabIndex = 53;
			this.track_maxx_knobControl.Value = 0;
			this.track_maxx_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.track_maxx_knobControl_ValueChanged);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(80, 144);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 16);
			this.label13.TabIndex = 54;
			this.label13.Text = "track max x";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// track_motorx_knobControl
			// 
			this.track_motorx_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.track_motorx_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.track_motorx_knobControl.LargeChange = 1000;
			this.track_motorx_knobControl.Location = new System.Drawing.Point(168, 96);
			this.track_motorx_knobControl.Maximum = 9999999;
			this.track_motorx_knobControl.Minimum = 0;
			this.track_motorx_knobControl.Name = "track_motorx_knobControl";
			this.track_motorx_knobControl.ShowLargeScale = true;
			this.track_motorx_knobControl.ShowSmallScale = false;
			this.track_motorx_knobControl.Size = new System.Drawing.Size(64, 56);
			this.track_motorx_knobControl.SmallChange = 1000;
			this.track_motorx_knobControl.Step = 1000;
			this.track_motorx_knobControl.TabIndex = 55;
			this.track_motorx_knobControl.Value = 0;
			this.track_motorx_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.track_motorx_knobControl_ValueChanged);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(160, 144);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(64, 16);
			this.label14.TabIndex = 56;
			this.label14.Text = "track motor x";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// track_speed_knobControl
			// 
			this.track_speed_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.track_speed_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.track_speed_knobControl.LargeChange = 1000;
			this.track_speed_knobControl.Location = new System.Drawing.Point(248, 96);
			this.track_speed_knobControl.Maximum = 9999999;
			this.track_speed_knobControl.Minimum = 0;
			this.track_speed_knobControl.Name = "track_speed_knobControl";
			this.track_speed_knobControl.ShowLargeScale = true;
			this.track_speed_knobControl.ShowSmallScale = false;
			this.track_speed_knobControl.Size = new System.Drawing.Size(64, 56);
			this.track_speed_knobControl.SmallChange = 1000;
			this.track_speed_knobControl.Step = 1000;
			this.track_speed_knobControl.TabIndex = 57;
			this.track_speed_knobControl.Value = 0;
			this.track_speed_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.track_speed_knobControl_ValueChanged);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(248, 144);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(56, 16);
			this.label15.TabIndex = 58;
			this.label15.Text = "track speed";
			this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// track_stepsize_knobControl
			// 
			this.track_stepsize_knobControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.track_stepsize_knobControl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.track_stepsize_knobControl.LargeChange = 1000;
			this.track_stepsize_knobControl.Location = new System.Drawing.Point(328, 96);
			this.track_stepsize_knobControl.Maximum = 9999999;
			this.track_stepsize_knobControl.Minimum = 0;
			this.track_stepsize_knobControl.Name = "track_stepsize_knobControl";
			this.track_stepsize_knobControl.ShowLargeScale = true;
			this.track_stepsize_knobControl.ShowSmallScale = false;
			this.track_stepsize_knobControl.Size = new System.Drawing.Size(64, 56);
			this.track_stepsize_knobControl.SmallChange = 1000;
			this.track_stepsize_knobControl.Step = 1000;
			this.track_stepsize_knobControl.TabIndex = 59;
			this.track_stepsize_knobControl.Value = 0;
			this.track_stepsize_knobControl.ValueChanged += new KnobControl.ValueChangedEventHandler(this.track_stepsize_knobControl_ValueChanged);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(328, 144);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 16);
			this.label16.TabIndex = 60;
			this.label16.Text = "track stepsize";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// comboBox_track_type
			// 
			this.comboBox_track_type.Items.AddRange(new object[] {
																	 "none",
																	 "stepper",
																	 "iomojo",
																	 "pwc",
																	 "generic"});
			this.comboBox_track_type.Location = new System.Drawing.Point(448, 104);
			this.comboBox_track_type.Name = "comboBox_track_type";
			this.comboBox_track_type.Size = new System.Drawing.Size(112, 21);
			this.comboBox_track_type.TabIndex = 61;
			this.comboBox_track_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_track_type_SelectedIndexChanged);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.label17.Location = new System.Drawing.Point(392, 104);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 24);
			this.label17.TabIndex = 62;
			this.label17.Text = "Track Type";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(584, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(40, 16);
			this.button1.TabIndex = 63;
			this.button1.Text = ">>";
			this.button1.Click += new System.EventHandler(this.button2_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(584, 0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40, 16);
			this.button2.TabIndex = 64;
			this.button2.Text = ">>";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// textBox_track_port
			// 
			this.textBox_track_port.Location = new System.Drawing.Point(448, 128);
			this.textBox_track_port.Name = "textBox_track_port";
			this.textBox_track_port.Size = new System.Drawing.Size(112, 20);
			this.textBox_track_port.TabIndex = 64;
			this.textBox_track_port.Text = "";
			// 
			// button_track_port_set
			// 
			this.button_track_port_set.Location = new System.Drawing.Point(568, 128);
			this.button_track_port_set.Name = "button_track_port_set";
			this.button_track_port_set.Size = new System.Drawing.Size(40, 16);
			this.button_track_port_set.TabIndex = 65;
			this.button_track_port_set.Text = "Set";
			this.button_track_port_set.Click += new System.EventHandler(this.button_track_port_set_Click);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.label18.Location = new System.Drawing.Point(400, 128);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(48, 24);
			this.label18.TabIndex = 66;
			this.label18.Text = "Track Port";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 12;
			this.menuItem2.Text = "-";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(896, 777);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Motion Config Toy";
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this form; the STAThread attribute is what Windows Forms
			// dialogs such as the save and open file dialogs need.
			Application.Run(new Form1());
		}

		/// <summary>
		/// Pulls every setting of the selected device from Motion and refreshes the controls;
		/// returns true only when both LoadSettings and setControls complete without throwing.
		/// </summary>
		private bool setCurrentCameraSettings()
		{
			bool rs=false;
			inLoadSettings=true;

			statusBar1.Text="Getting settings from Motion";
			try  
			{
				// Forwarding is turned off first so that control events fired while setControls
				// fills in values do not send the just-loaded values straight back to Motion.
				camSettings.UpdateMotionOnValueChange=false;
				camSettings.LoadSettings();
				setControls();
				rs=true;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				// Any failure, whether an HTTP error or a bad value, ends up here; the controls
				// keep whatever values they had before the failing step.
				MessageBox.Show("There was an error loading the device " + httpControl.camera + 
					" settings. \nMaybe the device does not exist or Motion is not listening at http://" + httpControl.host + ":" + httpControl.port);
			}
			// Restored after the try/catch so forwarding is re-enabled even when the load failed.
			camSettings.UpdateMotionOnValueChange=true;
			inLoadSettings=false;
			return rs;
		}
		
		private void Form1_Load(object sender, System.EventArgs e)
		{	
			// AppSettings.Get returns null for an absent key, and Convert.ToInt32 turns a null
			// string into 0, so a missing HTTPTimeout or ControlPort becomes 0 instead of
			// throwing.
			int timeout = System.Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings.Get("HTTPTimeout"));
			string host = System.Configuration.ConfigurationSettings.AppSettings.Get("Host");
			string port = System.Configuration.ConfigurationSettings.AppSettings.Get("ControlPort");
			string name = System.Configuration.ConfigurationSettings.AppSettings.Get("AuthenticationName");
			string password = System.Configuration.ConfigurationSettings.AppSettings.Get("AuthenticationPassword");

			// The camera argument starts empty; camera_Select_Click sets it once the user picks a
			// device.
			httpControl=new MotionHttp(host,System.Convert.ToInt32(port),timeout,"",name,password);
			httpControl.OnRequestSend += new MotionHttp.HttpHandler(httpControl_OnRequestSend);
			httpControl.OnRequestRespond += new MotionHttp.HttpHandler(httpControl_OnRequestRespond);
			httpControl.OnRequestError += new MotionHttp.HttpHandler(httpControl_OnRequestError);

			// camSettings issues its requests through the same client, so a camera change on
			// httpControl also redirects camSettings.
			camSettings=new MotionCameraSettings(httpControl);

			// The mask menu items stay disabled until the first mask cell is painted, and the stop
			// item until a stream is opened.
			menuItem_MaskClear.Enabled=false;
			menuItem_MaskSave.Enabled=false;
			menuItemStopStream.Enabled=false;
			// No camera items have been added yet at this point, so this is always false and every
			// settings panel and device-dependent menu starts disabled.
			bool enable=isCameraSelected();

			menuItem_Resolution.Enabled=enable;
			menuItem_Other.Enabled=enable;
			menuItem_SQL_Logoptions.Enabled=enable;
			menuItem_Mask.Enabled=enable;

			panel3.Enabled=enable;
			panel4.Enabled=enable;
			panel1.Enabled=enable;
			menuItem_TakeSnapShot.Enabled=enable;
			menuItem_MakeMovie.Enabled=enable;
			menuItem_SaveToDisk.Enabled=enable;
			menuItem_LoadSettings.Enabled=enable;
			menuItem_Format.Enabled=enable;
			menuItem13.Enabled=enable;
			menuItem11.Enabled=enable;
			
			// Both settings panels share one spot below the picture; button2_Click swaps which one
			// is visible.
			panel4.Location = new Point(0,240);
			panel1.Location = new Point(0,240);
			panel4.Visible=true;
			panel1.Visible=false;

			panel1.Width=panel4.Width;
			panel1.Height=panel4.Height;
			panel1.Top=panel4.Top;
			panel1.Left=panel4.Left;

			// Caps the window size, although the designer's client size is larger.
			MaximumSize=new Size(632,464);

			pictureBox1.BackColor = Color.FromArgb(51,51,153);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			// Index order here is the contract with resolution_Select_Click and setControls: 0 is
			// 640x480 and 4 is 160x120.
			resolution[0]="640 x 480";
			resolution[1]="384 x 288";
			resolution[2]="320 x 240";
			resolution[3]="192 x 144";
			resolution[4]="160 x 120";
			format[0]="PAL";
			format[1]="NTSC";
			format[2]="SECAM";
			format[3]="PAL NC";

			//Looking for devices
			int dc=httpControl.GetDeviceCount();

			// With no devices found, the Camera menu is disabled, and with no camera selectable
			// the settings panels remain disabled for the rest of the session.
			if (dc==0)
			{
				MessageBox.Show("Sorry, I cannot find any devices to connect to on  " + host + ":" + port,"Error Connecting to Motion", MessageBoxButtons.OK, MessageBoxIcon.Error);
				camera_menuItem.Enabled=false;
			}
			for (int i=1; i<=dc; i++)
			{
				// Devices are numbered from 1; camera_Select_Click strips the six-character
				// "Thread" prefix with Substring(6), so "Thread3" selects camera "3".
				camera_menuItem.MenuItems.Add(new MenuItem("Thread" + i,new EventHandler(camera_Select_Click)));
			}

			//setting up resolutions menu
			for (int i=0; i<resolution.Length; i++)
			{
				menuItem_Resolution.MenuItems.Add(new MenuItem(resolution[i],new EventHandler(resolution_Select_Click)));
			}

			//setting up Format menu
			for (int i=0; i<format.Length; i++)
			{
				menuItem_Format.MenuItems.Add(new MenuItem(format[i],new EventHandler(format_Select_Click)));
			}


		}

		private void Form1_Resize(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Copies every value from camSettings into the controls and reapplies the enabled state
		/// from isCameraSelected. Assigning Checked on a checkbox or SelectedIndex on a combo box
		/// raises its change event, which sets the same camSettings property again. If any property
		/// read or assignment throws, the steps after it are skipped and their controls keep stale
		/// values.
		/// </summary>
		void setControls()
		{
			try
			{
				bool enable=isCameraSelected();

				menuItem_Resolution.Enabled=enable;
				menuItem_Other.Enabled=enable;
				menuItem_SQL_Logoptions.Enabled=enable;
				menuItem_Mask.Enabled=enable;
			
				panel3.Enabled=enable;
				panel4.Enabled=enable;
				panel1.Enabled=enable;
				menuItem_TakeSnapShot.Enabled=enable;
				menuItem_MakeMovie.Enabled=enable;
				menuItem_SaveToDisk.Enabled=enable;
				menuItem_LoadSettings.Enabled=enable;
				menuItem_Format.Enabled=enable;
				menuItem13.Enabled=enable;
				menuItem11.Enabled=enable;
			
				Rknob.Value=camSettings.Brightness;
				GKnob.Value=camSettings.Contrast;
				Bknob.Value=camSettings.Saturation;
				knobControl4.Value=camSettings.Hue;

				quality_knobControl.Value=camSettings.Quality;
				webcam_quality_knobControl.Value=camSettings.WebcamQuality;
				framerate_knobControl.Value=camSettings.Framerate;
				webcam_maxrate_knobControl.Value=camSettings.WebcamMaxrate;
				lightswitch_knobControl.Value=camSettings.Lightswitch;
				noise_level_knobControl.Value=camSettings.NoiseLevel;
				threshold_knobControl.Value=camSettings.Threshold;
				post_capture_knobControl.Value=camSettings.PostCapture;
				pre_capture_knobControl.Value=camSettings.PreCapture;
				roundrobin_frames_knobControl.Value=camSettings.RoundrobinFrames;
				roundrobin_skip_knobControl.Value=camSettings.RoundrobinSkip;
				minimum_gap_knobControl1.Value=camSettings.MinimumGap;
				gap_knobControl.Value=camSettings.Gap;
				minimum_motion_frames_knobControl.Value=camSettings.MinimumMotionFrames;
				rotate_knobControl.Value=camSettings.Rotate;
				low_cpu_knobControl.Value=camSettings.LowCpu;
				snapshot_interval_knobControl.Value=camSettings.SnapshotInterval;
				smart_mask_speed_knobControl.Value=camSettings.SmartMaskSpeed;
				webcam_limit_knobControl.Value=camSettings.WebcamLimit;
				
				track_iomojo_id_knobControl.Value=camSettings.TrackIomojoId;
				track_maxx_knobControl.Value=camSettings.TrackMaxx;
				track_motorx_knobControl.Value=camSettings.TrackMotorx;
				track_speed_knobControl.Value=camSettings.TrackSpeed;
				track_stepsize_knobControl.Value=camSettings.TrackStepsize;
				textBox_track_port.Text=camSettings.TrackPort;
				// TrackType values 0 to 4 select the same combo index; any other value leaves the
				// previous selection in place.
				switch(camSettings.TrackType)
				{
					case(0):{comboBox_track_type.SelectedIndex=0;break;}
					case(1):{comboBox_track_type.SelectedIndex=1;break;}
					case(2):{comboBox_track_type.SelectedIndex=2;break;}
					case(3):{comboBox_track_type.SelectedIndex=3;break;}
					case(4):{comboBox_track_type.SelectedIndex=4;break;}
				}
			

				checkBox1.Checked=camSettings.AutoBrightness;
				checkBox2.Checked=camSettings.NightCompensate;
				threshold_tune_checkbox.Checked=camSettings.ThresholdTune;
				noise_tune_checkBox.Checked=camSettings.NoiseTune;
				output_all_checkBox.Checked=camSettings.OutputAll;
				// Only the exact lowercase strings match; any other value leaves the combo box on
				// its previous selection.
				switch(camSettings.OutputNormal)
				{
					case("on"):{comboBox_output_normal.SelectedIndex=0;break;}
					case("off"):{comboBox_output_normal.SelectedIndex=1;break;}
					case("first"):{comboBox_output_normal.SelectedIndex=2;break;}
					case("best"):{comboBox_output_normal.SelectedIndex=3;break;}
				}
								
				//Set Other menus

				uncheckFormatItems();
				//set format
				switch(camSettings.Norm)
				{
					// Norm 0 to 3 checks the Format entry at that index; any other value leaves
					// every format entry unchecked after the earlier reset.
					case(0):{menuItem_Format.MenuItems[0].Checked=true;break;}
					case(1):{menuItem_Format.MenuItems[1].Checked=true;break;}
					case(2):{menuItem_Format.MenuItems[2].Checked=true;break;}
					case(3):{menuItem_Format.MenuItems[3].Checked=true;break;}
				}
		
				uncheckResolutionItems();
				// Only an exact width and height pair is checked; other sizes leave no resolution
				// item checked, yet the picture box below still takes the size.
				if (camSettings.Width==640 && camSettings.Height==480) {menuItem_Resolution.MenuItems[0].Checked=true;}
				else if (camSettings.Width==384 && camSettings.Height==288) {menuItem_Resolution.MenuItems[1].Checked=true;}
				else if (camSettings.Width==320 && camSettings.Height==240) {menuItem_Resolution.MenuItems[2].Checked=true;}
				else if (camSettings.Width==192 && camSettings.Height==144) {menuItem_Resolution.MenuItems[3].Checked=true;}
				else if (camSettings.Width==160 && camSettings.Height==120) {menuItem_Resolution.MenuItems[4].Checked=true;}

				// The picture box is sized to the capture resolution, so mask coordinates painted
				// on it map to image pixels.
				pictureBox1.Width=camSettings.Width;
				pictureBox1.Height=camSettings.Height;
				
				output_motion_checkBox.Checked=camSettings.OutputMotion;
				menuItem_Locate.Checked=camSettings.Locate;
				menuItem_Quiet.Checked=camSettings.Quiet;
				menuItem_Text_Changes.Checked=camSettings.TextChanges;
				menuItem_PPM_Format.Checked=camSettings.PPM;
				webcam_motion_checkBox.Checked=camSettings.WebcamMotion;
				menuItem_webcam_localhost.Checked=camSettings.WebcamLocalhost;

				//SQL options
				sql_log_image_menuItem.Checked=camSettings.SqlLogImage;
				sql_log_snapshot_menuItem.Checked=camSettings.SqlLogSnapshot;
				sql_log_mpeg_menuItem.Checked=camSettings.SqlLogMpeg;
				sql_log_timelapse_menuItem.Checked=camSettings.SqlLogTimelapse;
				despeckle_textBox.Text=camSettings.Despeckle;

				// Window title is built as "(camera) device WxH left right", for example "(2)
				// <VideoDevice> 320x240 <TextLeft> <TextRight>".
				this.Text="(" + httpControl.camera +") "+ 	camSettings.VideoDevice + " " + camSettings.Width + "x" + camSettings.Height + " "+camSettings.TextLeft+" "+camSettings.TextRight;

			}
			catch (Exception e)
			{
				Console.WriteLine(e.StackTrace);
				MessageBox.Show("There were some invalid values in the settings not all values may be set correctly");
			}
		}

		/// <summary>
		/// Camera selection is recorded only as a checked Camera menu item; with no items, or none
		/// checked, this returns false.
		/// </summary>
		bool isCameraSelected()
		{
			bool rs=false;
			for (int i=0; i< camera_menuItem.MenuItems.Count; i++)
			{
				if (camera_menuItem.MenuItems[i].Checked)
				{
					rs=true;
					break;
				}
			}
			return rs;
		}

		/// <summary>
		/// The three uncheck helpers reset a whole submenu so the caller can then check exactly one
		/// item, giving radio-style behaviour.
		/// </summary>
		void uncheckFormatItems()
		{
			for (int i=0; i<menuItem_Format.MenuItems.Count; i++)
			{
				menuItem_Format.MenuItems[i].Checked=false;
			}
		}

		void uncheckCameraItems()
		{
			for (int i=0; i<camera_menuItem.MenuItems.Count; i++)
			{
				camera_menuItem.MenuItems[i].Checked=false;
			}
		}

		void uncheckResolutionItems()
		{
			for (int i=0; i<menuItem_Resolution.MenuItems.Count; i++)
			{
				menuItem_Resolution.MenuItems[i].Checked=false;
			}
		}

		///////////////////////////////////////////
		//	Stop current image capture thread and
		//	Start a new Image capture thread
		//	usually called when a device is switched
		///////////////////////////////////////////

		void ImageCapture()
		{
			// CaptureStop closes the old stream but does not clear capturing; the flag falls only
			// when the Receiver raises OnCaptureEnd, so a new stream opens here only if that has
			// already happened.
			CaptureStop();
			if (!capturing)
			{
				//Get the port that the Image capture is using for the selected device
				int port=0;

				try
				{
					// A failed request or a non-numeric reply is swallowed and leaves port at 0,
					// which skips opening a stream.
					port=System.Convert.ToInt32(httpControl.getSetting("webcam_port"));
				}
				catch (Exception)
				{
				}
				
				if (port>0)
				{
					// The stream is read from the same host as the control connection, on the
					// device's own webcam_port.
					test=new Receiver(httpControl.host,port);
					test.OnPicRcvd += new Receiver.PicHandler(test_OnPicRcvd);
					test.OnPicError += new Receiver.PicHandler(test_OnPicError);
					test.OnCaptureEnd += new Receiver.PicHandler(test_OnCaptureEnd);
					// Set before Connect, whose failed connect clears it again.
					capturing=true;
					test.Connect(); 
					menuItemStopStream.Enabled=true;
				}
			}
		}

		/// <summary>
		/// Safe to call when no stream is running: it closes only while capturing is set, and it
		/// always disables the stop menu item.
		/// </summary>
		void CaptureStop()
		{
			if (capturing)
			{
				test.Close();
			}
			menuItemStopStream.Enabled=false;
		}

		/// <summary>
		/// This handler and those that follow each copy one control's value into the matching
		/// camSettings property; setCurrentCameraSettings turns
		/// camSettings.UpdateMotionOnValueChange off while it fills controls.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			camSettings.AutoBrightness=checkBox1.Checked;
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			camSettings.NightCompensate=checkBox2.Checked;
		}

		private void threshold_tune_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
				camSettings.ThresholdTune=threshold_tune_checkbox.Checked;
		}

		private void noise_tune_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
				camSettings.NoiseTune=noise_tune_checkBox.Checked;
		}

		private void output_all_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
				camSettings.OutputAll=output_all_checkBox.Checked;
		}

		private void comboBox_output_normal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A SelectedIndex of -1, meaning no selection, matches no case and leaves OutputNormal
			// unchanged.
			switch(comboBox_output_normal.SelectedIndex)
			{
				case(0):{camSettings.OutputNormal="On";break;}
				case(1):{camSettings.OutputNormal="Off";break;}
				case(2):{camSettings.OutputNormal="first";break;}
				case(3):{camSettings.OutputNormal="best";break;}
			}
		}

		private void output_motion_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
				camSettings.OutputMotion=output_motion_checkBox.Checked;
		}


		private void webcam_motion_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
				camSettings.WebcamMotion=webcam_motion_checkBox.Checked;
		}

		private void Rknob_ValueChanged(object Sender)
		{
				camSettings.Brightness=Rknob.Value;
		}

		private void Gknob_ValueChanged(object Sender)
		{
				camSettings.Contrast=GKnob.Value;
		}

		private void Bknob_ValueChanged(object Sender)
		{
				camSettings.Saturation=Bknob.Value;
		}

		private void knobControl4_ValueChanged_1(object Sender)
		{
				camSettings.Hue=knobControl4.Value;
		}

		private void quality_knobControl_ValueChanged(object Sender)
		{
			camSettings.Quality=quality_knobControl.Value;
		}

		private void framerate_knobControl_ValueChanged(object Sender)
		{
				camSettings.Framerate=framerate_knobControl.Value;
		}

		private void webcam_quality_knobControl_ValueChanged(object Sender)
		{
				camSettings.WebcamQuality=webcam_quality_knobControl.Value;
		}

		private void webcam_maxrate_knobControl_ValueChanged(object Sender)
		{
				camSettings.WebcamMaxrate=webcam_maxrate_knobControl.Value;
		}

		private void lightswitch_knobControl_ValueChanged(object Sender)
		{
				camSettings.Lightswitch=lightswitch_knobControl.Value;
		}

		private void noise_level_knobControl_ValueChanged(object Sender)
		{
				camSettings.NoiseLevel=noise_level_knobControl.Value;
		}

		private void threshold_knobControl_ValueChanged(object Sender)
		{
				camSettings.Threshold=threshold_knobControl.Value;
		}

		private void post_capture_knobControl_ValueChanged(object Sender)
		{
				camSettings.PostCapture=post_capture_knobControl.Value;
		}

		private void pre_capture_knobControl_ValueChanged(object Sender)
		{
				camSettings.PreCapture=pre_capture_knobControl.Value;
		}

		private void roundrobin_frames_knobControl_ValueChanged(object Sender)
		{
				camSettings.RoundrobinFrames=roundrobin_frames_knobControl.Value;
		}

		private void roundrobin_skip_knobControl_ValueChanged(object Sender)
		{
				camSettings.RoundrobinSkip=roundrobin_skip_knobControl.Value;
		}

		private void minimum_gap_knobControl1_ValueChanged(object Sender)
		{
				camSettings.MinimumGap=minimum_gap_knobControl1.Value;
		}

		private void gap_knobControl_ValueChanged(object Sender)
		{
				camSettings.Gap=gap_knobControl.Value;
		}

		private void minimum_motion_frames_knobControl_ValueChanged(object Sender)
		{
				camSettings.MinimumMotionFrames=minimum_motion_frames_knobControl.Value;
		}

		private void low_cpu_knobControl_ValueChanged(object Sender)
		{
				camSettings.LowCpu=low_cpu_knobControl.Value;
		}

		private void rotate_knobControl_ValueChanged(object Sender)
		{
				camSettings.Rotate=rotate_knobControl.Value;
		}

		private void snapshot_interval_knobControl_ValueChanged(object Sender)
		{
				camSettings.SnapshotInterval=snapshot_interval_knobControl.Value;
		}

		private void smart_mask_speed_knobControl_ValueChanged(object Sender)
		{
			camSettings.SmartMaskSpeed=smart_mask_speed_knobControl.Value;
		}

		private void webcam_limit_knobControl_ValueChanged(object Sender)
		{
			camSettings.WebcamLimit=webcam_limit_knobControl.Value;
		}

		private void track_iomojo_id_knobControl_ValueChanged(object Sender)
		{
			camSettings.TrackIomojoId=track_iomojo_id_knobControl.Value;
		}

		private void track_maxx_knobControl_ValueChanged(object Sender)
		{
			camSettings.TrackMaxx=track_maxx_knobControl.Value;
		}

		private void track_motorx_knobControl_ValueChanged(object Sender)
		{
			camSettings.TrackMotorx=track_motorx_knobControl.Value;
		}

		private void track_speed_knobControl_ValueChanged(object Sender)
		{
			camSettings.TrackSpeed=track_speed_knobControl.Value;
		}

		private void track_stepsize_knobControl_ValueChanged(object Sender)
		{
			camSettings.TrackStepsize=track_stepsize_knobControl.Value;
		}

		private void comboBox_track_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index is stored directly as the numeric track type, so the item order must
			// stay in step with the values setControls maps back.
			camSettings.TrackType=comboBox_track_type.SelectedIndex;
		}

		private void button_track_port_set_Click(object sender, System.EventArgs e)
		{
			// The port is sent only when the Set button is pressed, not on each keystroke in the
			// text box.
			camSettings.TrackPort=textBox_track_port.Text;
		}

		////////////////Events for selecting  device from the Device menu
		private void camera_Select_Click(object sender, System.EventArgs e)
		{
			// Order matters: the camera id is set on both clients before any request, the old
			// stream is stopped, settings for the new device are loaded, and only then does
			// ImageCapture ask that device for its webcam_port.
			MenuItem mi=(MenuItem)sender;
			uncheckCameraItems();
			mi.Checked=true;
			// camSettings.http is set as well because a settings object loaded from disk holds its
			// own reference, which is only re-pointed to httpControl at load time.
			httpControl.camera=mi.Text.Substring(6);
			camSettings.http.camera=mi.Text.Substring(6);
			CaptureStop();
			setCurrentCameraSettings();
			ImageCapture();
			
			// Mask cells belong to the previous device's image, so they are dropped along with the
			// mask menu items.
			coord.Clear();
			menuItem_MaskClear.Enabled=false;
			menuItem_MaskSave.Enabled=false;
			// Normal mode puts image pixel (0,0) at the control's top-left, so the mouse
			// coordinates used for mask cells line up with image pixels.
			pictureBox1.SizeMode = PictureBoxSizeMode.Normal;
		}

		private void format_Select_Click(object sender, System.EventArgs e)
		{
			MenuItem mi=(MenuItem)sender;
			uncheckFormatItems();
			mi.Checked=true;
			// The menu item's position becomes the norm number, for example the third entry sends
			// 2.
			camSettings.Norm=mi.Index;
		}

		private void resolution_Select_Click(object sender, System.EventArgs e)
		{
			MenuItem mi=(MenuItem)sender;
			uncheckResolutionItems();
			mi.Checked=true;
			Console.WriteLine(mi.Index);
			switch(mi.Index)
			{
				case(0):{camSettings.Width=640;camSettings.Height=480;break;}
				case(1):{camSettings.Width=384;camSettings.Height=288;break;}
				case(2):{camSettings.Width=320;camSettings.Height=240;break;}
				case(3):{camSettings.Width=192;camSettings.Height=144;break;}
				case(4):{camSettings.Width=160;camSettings.Height=120;break;}
			}
			// setControls is rerun so the picture box takes the new width and height and the
			// resolution check marks are reapplied.
			inLoadSettings=true;
			setControls();
			inLoadSettings=false;
		}

		private void button_DeSpeckle_Click(object sender, System.EventArgs e)
		{
			camSettings.Despeckle=despeckle_textBox.Text;
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
				// Asks Motion to save its current configuration; the values held by this form are
				// not involved.
				httpControl.SaveConfig();
		}

		private void menuItem_MakeMovie_Click(object sender, System.EventArgs e)
		{
				httpControl.MakeMovie();
		}

		private void menuItem_TakeSnapShot_Click(object sender, System.EventArgs e)
		{
				httpControl.TakeSnapShot();
		}


		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			// The stream is stopped before the restart request because the restarting server drops
			// it anyway.
			CaptureStop();
			httpControl.RestartCamera();


			// With no camera checked, setControls disables every settings panel, and the Camera
			// menu is locked until Motion answers again.
			uncheckCameraItems();
			//Set some labels to let the user know something is happening.
			inLoadSettings=true;
			setControls();
			camera_menuItem.Enabled=false;
			inLoadSettings=false;

			
			//Some timer stuff.
			DateTime clock=DateTime.Now;
			DateTime tock;
			TimeSpan deltaT;
			int tries=0;
			bool success=false;
			statusBar1.Text="Waiting for Motion to return";
			while (tries<10)
			{
				// DoEvents keeps the window painting during this busy wait. TimeSpan.Seconds above
				// 1 means at least two whole seconds have passed, so the ten polls span roughly
				// twenty seconds plus request time.
				System.Windows.Forms.Application.DoEvents();
				tock=DateTime.Now;
				deltaT=tock-clock;
				if (deltaT.Seconds>1) 
				{
					statusBar1.Text="Waiting for Motion to return " + tries;
					tries++;
					//Looking for devices
					int dc=httpControl.GetDeviceCount();
					// Any reported device count above zero counts as recovery; the clock is reset
					// only after a failed poll.
					if (dc>0)
					{
						success=true;
						break;
					}
					clock=DateTime.Now;
				}			
			}
			if (!success) 
			{
				// On failure the Camera menu stays disabled, so no device can be picked again in
				// this session.
				MessageBox.Show("I could not reconnect to the motion server so I am giving UP");
				return;
			}
			statusBar1.Text="Motion is ready";
			// The Camera menu is re-enabled but no device is checked, so the user must pick a
			// camera to reload settings and restart the stream.
			camera_menuItem.Enabled=true;
		}

		private void sql_log_image_menuItem_Click(object sender, System.EventArgs e)
		{
			// A Windows Forms MenuItem does not toggle its own check mark, so these handlers flip
			// Checked themselves and then send the new state.
			sql_log_image_menuItem.Checked=!sql_log_image_menuItem.Checked;
			camSettings.SqlLogImage=sql_log_image_menuItem.Checked;
		}

		private void sql_log_snapshot_menuItem_Click(object sender, System.EventArgs e)
		{
			sql_log_snapshot_menuItem.Checked=!sql_log_snapshot_menuItem.Checked;
			camSettings.SqlLogSnapshot=sql_log_snapshot_menuItem.Checked;
		}

		private void sql_log_mpeg_menuItem_Click(object sender, System.EventArgs e)
		{
			sql_log_mpeg_menuItem.Checked=!sql_log_mpeg_menuItem.Checked;
			camSettings.SqlLogMpeg=sql_log_mpeg_menuItem.Checked;
		}

		private void sql_log_timelapse_menuItem_Click(object sender, System.EventArgs e)
		{
			sql_log_timelapse_menuItem.Checked=!sql_log_timelapse_menuItem.Checked;
			camSettings.SqlLogTimelapse=sql_log_timelapse_menuItem.Checked;
		}

		private void menuItem_Quiet_Click(object sender, System.EventArgs e)
		{
			menuItem_Quiet.Checked=!menuItem_Quiet.Checked;
			camSettings.Quiet=menuItem_Quiet.Checked;
		}

		private void menuItem_Text_Changes_Click(object sender, System.EventArgs e)
		{
			menuItem_Text_Changes.Checked=!menuItem_Text_Changes.Checked;
			camSettings.TextChanges=menuItem_Text_Changes.Checked;
		}

		private void menuItem_Locate_Click(object sender, System.EventArgs e)
		{
			menuItem_Locate.Checked=!menuItem_Locate.Checked;
			camSettings.Locate=menuItem_Locate.Checked;
		}

		private void menuItem_PPM_Format_Click(object sender, System.EventArgs e)
		{
			menuItem_PPM_Format.Checked=!menuItem_PPM_Format.Checked;
			camSettings.PPM=menuItem_PPM_Format.Checked;
		}

		private void menuItem_webcam_localhost_Click(object sender, System.EventArgs e)
		{
			menuItem_webcam_localhost.Checked=!menuItem_webcam_localhost.Checked;
			camSettings.WebcamLocalhost=menuItem_webcam_localhost.Checked;
	
		}

		private void menuItem7_Click_1(object sender, System.EventArgs e)
		{
			MessageBox.Show("Bluefield Labs\nhttp://www.bluefield.example\nVersion " + Application.ProductVersion + "\nThis Software is Free" ,"About", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void menuItem_SaveToDisk_Click(object sender, System.EventArgs e)
		{
			// Writes the whole camSettings object with BinaryFormatter; File.Create overwrites an
			// existing file of the same name.
			SaveFileDialog d=new SaveFileDialog();
			d.DefaultExt="mcf";
			d.Filter="Motion Config files |*.mcf";
			d.Title="Save Config";
			d.RestoreDirectory=true;
			DialogResult dr;
			dr=d.ShowDialog();
			if (dr==DialogResult.OK)
			{
				using (Stream str=File.Create(d.FileName))
				{
					BinaryFormatter bf=new BinaryFormatter();
					bf.Serialize(str, camSettings);
				}
			}
		}

		private void menuItem_LoadSettings_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog d=new OpenFileDialog();
			d.DefaultExt="mcf";
			d.Filter="Motion Config files |*.mcf";
			d.Title="Save Config";
			d.ShowReadOnly=true;
			d.Multiselect=false;
			DialogResult dr;
			dr=d.ShowDialog();
			if (dr==DialogResult.OK)
			{
				// If Deserialize throws, for example on a file holding another type, the exception
				// leaves the handler, and camSettings keeps the object it had.
				using (FileStream str=new FileStream(d.FileName, FileMode.Open))
				{
					BinaryFormatter bf=new BinaryFormatter();
					bf.Binder=new SettingsBinder();
					camSettings=(MotionCameraSettings)bf.Deserialize(str);
				}
				// After deserializing, the object is pointed at the live client, every value is
				// sent to the currently selected camera, and then the controls are refreshed from
				// it.
				camSettings.http=httpControl;
				camSettings.SendAllSettings();
				setControls();
			}
		}

		/// <summary>
		/// Lets a settings file hold a MotionCameraSettings and no other type.
		/// </summary>
		private class SettingsBinder: System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// Accepts only the full name of MotionCameraSettings; any other type name fails
			/// deserialization with a SerializationException, and the assembly name is not checked.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName!=typeof(MotionCameraSettings).FullName)
				{
					throw new System.Runtime.Serialization.SerializationException("Not a Motion Config file: " + typeName);
				}
				return typeof(MotionCameraSettings);
			}
		}

		private void menuItemStopStream_Click(object sender, System.EventArgs e)
		{
			CaptureStop();
		}

		private void radioButton1_MouseEnter(object sender, System.EventArgs e)
		{
			// The sender must be a RadioButton, or the casts throw InvalidCastException; the
			// Tracker is placed at the button's own Top and Left.
			Tracker t=new Tracker();
			t.Top=((RadioButton)sender).Top ;
			t.Left=((RadioButton)sender).Left ;
			t.Show();
		}






/////////////////////	Image Stream	/////////////////



		private void test_OnPicRcvd (PicEventArgs myMEA)
		{
			// The average is computed only when FrameCount is positive, which avoids dividing by
			// zero. Integer division truncates all the kilobyte figures, so 204800 bytes over 10
			// frames gives 20480 bytes, shown as 20Kb.
			ulong avgframesize=0;
			if (myMEA.FrameCount>0) avgframesize=myMEA.TotalBytes/((ulong)myMEA.FrameCount);
			int FrameSizeK=System.Convert.ToInt32(myMEA.framesize/1024);
			int AvgFrameSizeK=System.Convert.ToInt32(avgframesize/1024);
			ulong TotalRXK=myMEA.TotalBytes/1024;
				// The first frame does not update the status text.
				if (!myMEA.firstframe)
				{
					statusBar1.Text="MJPEG Stream open,"
						+"Frames RX:" +
						myMEA.FrameCount +
						" Frame Size:" +
						FrameSizeK+"Kb" +
						" Average Frame Size:" +
						AvgFrameSizeK+"Kb" +
						" Total data RX:" +
						TotalRXK+"Kb" +
						" FPS:" +
						myMEA.Fps;				
				}
			// The mask is drawn into the received bitmap itself before it is displayed, so the
			// overlay is part of the shown image.
			DrawMask(myMEA.Picture,false);
			pictureBox1.Image=myMEA.Picture;
		}

		private void test_OnPicError (PicEventArgs myMEA)
		{
			statusBar1.Text="Stream Error " + myMEA.error;
			debug.AddItem("Stream Error " + myMEA.error);
		}

		private void test_OnCaptureEnd(PicEventArgs myMEA)
		{
			System.Console.WriteLine(myMEA.error + " " +myMEA.status);
			// Event id 9 is reported as a termination with its status; every other id is reported
			// as a plain close.
			if (myMEA.eventid==9)
			{
				statusBar1.Text="Stream Terminated " + myMEA.status;
			}
			else
			{
				statusBar1.Text="Stream Closed";
			}
			debug.AddItem("Stream End " + myMEA.status);
			// Clearing the flag here is what lets the next ImageCapture open a new stream.
			capturing=false;
		}

		private void httpControl_OnRequestSend(string info)
		{
			// The prefixes mark direction in the message window: >>> for requests sent, <<< for
			// responses and !!! for errors.
			debug.AddItem(">>> " + info);
		}

		private void httpControl_OnRequestRespond(string info)
		{
			debug.AddItem("<<< " + info);
		}

		private void httpControl_OnRequestError(String info)
		{
			debug.AddItem("!!! " + info);
		}

		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Forwarding to MouseMove makes a single click paint or erase one cell, not only
			// drags.
			pictureBox1_MouseMove(sender,e);
		}

		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Points outside the picture box are ignored, since dragging keeps reporting positions
			// after the pointer leaves the control.
			if (e.X<pictureBox1.Width && e.Y<pictureBox1.Height && e.X>=0 && e.Y>= 0)
			{
				int x=e.X;
				int y=e.Y;
				// Snaps to the grid, for example 37 with penSize 10 becomes 30.
				x=x-x%penSize;
				y=y-y%penSize;

				if (e.Button==MouseButtons.Left)
				{
					bool exists=false;
					// Linear scan over all cells, so a cell is never stored twice however long the
					// button is held.
					for (int i=0; i<coord.Count;i++)
					{
						int px=((System.Drawing.Point)coord[i]).X;
						int py=((System.Drawing.Point)coord[i]).Y;
						if (x==px && y==py)
						{
							exists=true;
							break;
						}
					}
					if (!exists)
					{

						coord.Add(new Point(x,y));
						menuItem_MaskSave.Enabled=true;
						menuItem_MaskClear.Enabled=true;
						pictureBox1.Invalidate();

					}
				}

				
				if (e.Button==MouseButtons.Right)
				{
					for (int i=0; i<coord.Count;i++)
					{
						int px=((System.Drawing.Point)coord[i]).X;
						int py=((System.Drawing.Point)coord[i]).Y;
						int dx=x-px;
						if (dx<0) dx*=-1;
						int dy=y-py;
						if (dy<0) dy*=-1;
						// Removes the first cell within penSize+5 pixels on both axes, which is 15
						// with the default size; a pointer snapped to (30,50) removes a cell at
						// (40,60).
						if ( (x==px && y ==py) || (dx<=penSize+5 && dy<=penSize+5))
						{
							coord.RemoveAt(i);
							if (coord.Count==0)
							{
								menuItem_MaskSave.Enabled=false;
								menuItem_MaskClear.Enabled=false;
							}
							pictureBox1.Invalidate();
							// Only one cell is removed per mouse event; returning at once also
							// avoids continuing the loop after RemoveAt has shifted the remaining
							// indices.
							return;
						}
					}
				}
			}
		}

		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
	
		}

		private void menuItem_MaskClear_Click(object sender, System.EventArgs e)
		{
			// Removes every cell; later frames are drawn without any overlay.
			coord.Clear();
			menuItem_MaskSave.Enabled=false;
			menuItem_MaskClear.Enabled=false;
		}

		private void menuItem_MaskSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog d=new SaveFileDialog();
			d.DefaultExt="pgm";
			d.Filter="Portable Gray Map files |*.pgm";
			d.Title="Save Mask";
			d.RestoreDirectory=true;
			DialogResult dr;
			dr=d.ShowDialog();
			if (dr==DialogResult.OK && d.FileName.Length > 0)
			{
				// The mask is drawn at the capture resolution, not the picture box size, on a
				// white background with black cells.
				System.Drawing.Bitmap b=new System.Drawing.Bitmap(camSettings.Width,camSettings.Height,System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				DrawMask(b,true);

				Stream filestr=File.Create(d.FileName);
				int byteValue;
				//PGM Header
				byteValue=System.Convert.ToByte('P');
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte('5');
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte(0x0a);
				filestr.WriteByte((byte)byteValue);
				// The dimensions are written as ASCII digits, for example "320 240".
				foreach (char c in b.Width + " " + b.Height)
				{
					byteValue=System.Convert.ToByte(c);
					filestr.WriteByte((byte)byteValue);
				}
				byteValue=System.Convert.ToByte(0x0a);
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte('2');
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte('5');
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte('5');
				filestr.WriteByte((byte)byteValue);
				byteValue=System.Convert.ToByte(0x0a);
				filestr.WriteByte((byte)byteValue);

				// One byte per pixel, row by row, taken from the red channel; a 320x240 mask adds
				// 76800 bytes after the header.
				for (int y=0; y<b.Height;y++)
				{
					for (int x=0; x< b.Width; x++)
					{
						byteValue=b.GetPixel(x,y).R;
						filestr.WriteByte((byte)byteValue);
					}
				}	
				filestr.Flush();
				filestr.Close();
			}
		}

		/// <summary>
		/// Draws every mask cell onto pic in place as a penSize square outlined with a penSize-wide
		/// black pen. With clear set the bitmap is first filled white, which is how the saved mask
		/// gets its background; otherwise the cells are drawn over a camera frame. A null bitmap is
		/// ignored, and drawing errors such as Graphics.FromImage rejecting an indexed pixel format
		/// are shown in the status bar.
		/// </summary>
		private void DrawMask(System.Drawing.Bitmap pic,bool clear)
		{
			if (pic!=null)
				{
					try
					{
						System.Drawing.Graphics g=System.Drawing.Graphics.FromImage(pic);
						if (clear)
						{
							g.Clear(Color.White);
						}
						System.Drawing.SolidBrush sb=new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						System.Drawing.Pen pen=new System.Drawing.Pen(sb,penSize);
			
						for (int i=0; i<coord.Count; i++)
						{
							g.DrawRectangle(pen,((Point)coord[i]).X,((Point)coord[i]).Y,penSize,penSize);
						}
						pen.Dispose();
						sb.Dispose();
						g.Dispose();
					}
					catch (Exception err)
					{
						statusBar1.Text=err.Message;
					}
				}
		}

		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Draws the current cells onto the image already on screen, so new cells show before
			// the next frame arrives.
			DrawMask((System.Drawing.Bitmap)pictureBox1.Image,false);
		}

		private void menuItem_Other_Click(object sender, System.EventArgs e)
		{
			
		}

		private void menuItem_File_Exit_Click(object sender, System.EventArgs e)
		{
			// The stream is closed before the application exits.
			CaptureStop();
			System.Windows.Forms.Application.Exit();
		}

		private void menuItem_ShowDebug_Click(object sender, System.EventArgs e)
		{
			// Toggles the message window and keeps the menu text in step with its visibility.
			if (debug.Visible)
			{
				debug.Hide();
				menuItem_ShowDebug.Text="Show Messages";
			}
			else
			{
				debug.Show();
				menuItem_ShowDebug.Text="Hide Messages";
			}
		}

		private void menuItem_Format_Click(object sender, System.EventArgs e)
		{
		
		}

		private void webcam_maxrate_knobControl_Enter(object sender, System.EventArgs e)
		{
		}

		private void webcam_framerate_label_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Both "&gt;&gt;" buttons call this handler, one on each panel; since the two panels share
		/// one position, it hides the visible panel and shows the other.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if (panel1.Visible)
			{
				panel1.Hide();
				panel4.Show();
			}
			else
			{
				panel4.Hide();
				panel1.Show();
			}
		}

		}//end class
	}//end namespace
