/*
 * Drives the real Form1 through its menus, knobs, boxes and handlers, and checks what the Stub
 * server then holds, writes or streams. Most tests go through WithCamera, which opens a Window on
 * the UI side with camera 1 already chosen and disposes the Window before the Stub. Knob turns use
 * PageUp, which moves Rknob from the Stub's brightness of 0 to 20, so later values such as 40
 * follow from counting turns. Menu items are reached by their field names, and submenu positions
 * stand for fixed choices: Format index equals norm, and Resolution index 0, 1 and 2 give 640x480,
 * 384x288 and 320x240. The last test runs the form on its own STA thread with a real message loop
 * so that Exit can end it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Knob = KnobControl.KnobControl;

namespace motionConfigToy.Tests
{
	/// <summary>
	/// One test a job: Form1 loaded against the stand-in server, driven through its own menus,
	/// controls and handlers.
	/// </summary>
	public class JobTests
	{
		/// <summary>Runs job with Form1 loaded against a new stand-in and camera 1 chosen.</summary>
		private static void WithCamera(Action<Stub, Window> job)
		{
			// The Stub outlives the Window, so the form can still reach the server while it is
			// being disposed.
			using (Stub stub = new Stub())
			{
				Ui.Run(delegate
				{
					using (Window w = new Window())
					{
						// With camera 1 chosen first, each job can read that camera's options with
						// stub.Get(1, ...).
						w.ChooseCamera(1);
						job(stub, w);
					}
				});
			}
		}

		private static string[] Names(MenuItem menu)
		{
			// Keeps submenu texts in menu order, so the Assert.Equal calls below also check the
			// order of the items.
			string[] names = new string[menu.MenuItems.Count];
			for (int i = 0; i < names.Length; i++) names[i] = menu.MenuItems[i].Text;
			return names;
		}

		[Fact]
		public void LoadListsTheServersCamerasAndFillsTheMenus()
		{
			using (new Stub(3))
			{
				Ui.Run(delegate
				{
					using (Window w = new Window())
					{
						// Stub(3) yields one camera item per thread, named Thread1 to Thread3.
						Assert.Equal(new[] { "Thread1", "Thread2", "Thread3" }, Names(w.Menu("camera_menuItem")));
						Assert.True(w.Menu("camera_menuItem").Enabled);
						Assert.Equal(new[] { "PAL", "NTSC", "SECAM", "PAL NC" }, Names(w.Menu("menuItem_Format")));
						Assert.Equal(5, w.Menu("menuItem_Resolution").MenuItems.Count);
						// The settings panel stays disabled until a camera is chosen.
						Assert.False(w.Get<Panel>("panel4").Enabled);
						Assert.Empty(Ui.Messages);
					}
				});
			}
		}

		[Fact]
		public void WithoutAServerItSaysSoAndDisablesTheCameraMenu()
		{
			Ui.Run(delegate
			{
				using (Window w = new Window())
				{
					// No Stub is running here, so loading finds no devices and reports it exactly
					// once.
					Assert.StartsWith("Sorry, I cannot find any devices", Assert.Single(Ui.Messages));
					Assert.False(w.Menu("camera_menuItem").Enabled);
				}
			});
		}

		[Fact]
		public void ChoosingACameraLoadsItsOptionsAndShowsItsPicture()
		{
			// Ten cameras, so camera 10 and, further down, camera 9 both exist.
			using (Stub stub = new Stub(10))
			{
				stub.Set(10, "brightness", "77");
				stub.Set(10, "output_normal", "best");
				stub.Set(10, "despeckle", "EedD");
				stub.Set(10, "text_left", "Porch");
				stub.Set(10, "sql_log_mpeg", "on");
				stub.Set(10, "norm", "2");
				stub.Set(10, "track_type", "3");
				Ui.Run(delegate
				{
					using (Window w = new Window())
					{
						w.ChooseCamera(10);
						// Each control must show the value set on the server above, not a default:
						// brightness 77 reaches Rknob directly.
						Assert.Equal(77, w.Get<Knob>("Rknob").Value);
						// Threshold and the two tune boxes were not set, so they show what the
						// Stub holds for camera 10 by default.
						Assert.Equal(1500, w.Get<Knob>("threshold_knobControl").Value);
						Assert.True(w.Get<CheckBox>("noise_tune_checkBox").Checked);
						Assert.False(w.Get<CheckBox>("threshold_tune_checkbox").Checked);
						// "best" is index 3 in the output list, the same order as the words array
						// in CheckBoxesAndOutputSetTheirOptions.
						Assert.Equal(3, w.Get<ComboBox>("comboBox_output_normal").SelectedIndex);
						Assert.Equal(3, w.Get<ComboBox>("comboBox_track_type").SelectedIndex);
						Assert.Equal("EedD", w.Get<TextBox>("despeckle_textBox").Text);
						Assert.True(w.Menu("sql_log_mpeg_menuItem").Checked);
						// norm 2 ticks Format item 2, because the item index equals the norm
						// value.
						Assert.True(w.Menu("menuItem_Format").MenuItems[2].Checked);
						// Resolution item 2 is 320x240, the Stub's default size.
						Assert.True(w.Menu("menuItem_Resolution").MenuItems[2].Checked);
						Assert.Equal("(10) /dev/video0 320x240 Porch %Y-%m-%d\\n%T", w.Form.Text);
						Assert.True(w.Get<Panel>("panel4").Enabled && w.Menu("menuItem_Resolution").Enabled);
						Assert.Contains("Frames RX:", w.Status);
						// The first received frame must already have the camera's size and real
						// content, not a blank image.
						Bitmap frame = (Bitmap) w.Get<PictureBox>("pictureBox1").Image;
						Assert.Equal(new Size(320, 240), frame.Size);
						Assert.NotEqual(Color.White.ToArgb(), frame.GetPixel(160, 10).ToArgb());
						Assert.Empty(Ui.Messages);
						// Choosing the camera sends nothing back to the server.
						Assert.Equal("77", stub.Get(10, "brightness"));

						// A camera whose stream can't be reached, then another one.
						stub.Set(9, "webcam_port", "1");
						// Item 8 is camera 9, because items count from zero; port 1 makes its
						// stream unreachable.
						w.Menu("camera_menuItem").MenuItems[8].PerformClick();
						Assert.StartsWith("Stream Terminated", w.Status);
						// Switching back after the failed stream must still work.
						w.ChooseCamera(10);
					}
				});
			}
		}

		[Fact]
		public void TurningAKnobSetsItsOption()
		{
			// Pairs each knob with the option it must write; the table is read as [row, 0] for the
			// knob and [row, 1] for the option.
			string[,] knobs = {
				{ "Rknob", "brightness" }, { "GKnob", "contrast" }, { "Bknob", "saturation" }, { "knobControl4", "hue" },
				{ "quality_knobControl", "quality" }, { "framerate_knobControl", "framerate" },
				{ "webcam_quality_knobControl", "webcam_quality" }, { "webcam_maxrate_knobControl", "webcam_maxrate" },
				{ "lightswitch_knobControl", "lightswitch" }, { "noise_level_knobControl", "noise_level" },
				{ "threshold_knobControl", "threshold" }, { "post_capture_knobControl", "post_capture" },
				{ "pre_capture_knobControl", "pre_capture" }, { "roundrobin_frames_knobControl", "roundrobin_frames" },
				{ "roundrobin_skip_knobControl", "roundrobin_skip" }, { "minimum_gap_knobControl1", "minimum_gap" },
				{ "gap_knobControl", "gap" }, { "minimum_motion_frames_knobControl", "minimum_motion_frames" },
				{ "low_cpu_knobControl", "low_cpu" }, { "rotate_knobControl", "rotate" },
				{ "snapshot_interval_knobControl", "snapshot_interval" }, { "smart_mask_speed_knobControl", "smart_mask_speed" },
				{ "webcam_limit_knobControl", "webcam_limit" } };
			WithCamera(delegate(Stub stub, Window w)
			{
				for (int i = 0; i < knobs.GetLength(0); i++)
				{
					string before = stub.Get(1, knobs[i, 1]);
					w.Turn(knobs[i, 0], Keys.PageUp);
					// The option must actually change and must match the knob's new value as text,
					// so a handler that writes the wrong option or a stale value fails here.
					Assert.NotEqual(before, stub.Get(1, knobs[i, 1]));
					Assert.Equal(w.Get<Knob>(knobs[i, 0]).Value.ToString(), stub.Get(1, knobs[i, 1]));
				}
			});
		}

		[Fact]
		public void CheckBoxesAndOutputSetTheirOptions()
		{
			string[,] boxes = {
				{ "checkBox1", "auto_brightness" }, { "checkBox2", "night_compensate" },
				{ "threshold_tune_checkbox", "threshold_tune" }, { "noise_tune_checkBox", "noise_tune" },
				{ "output_all_checkBox", "output_all" }, { "output_motion_checkBox", "output_motion" },
				{ "webcam_motion_checkBox", "webcam_motion" } };
			WithCamera(delegate(Stub stub, Window w)
			{
				for (int i = 0; i < boxes.GetLength(0); i++)
				{
					CheckBox box = w.Get<CheckBox>(boxes[i, 0]);
					// Flipping Checked fires the box's handler, which must send "on" or "off" to
					// match the new state.
					box.Checked = !box.Checked;
					Assert.Equal(box.Checked ? "on" : "off", stub.Get(1, boxes[i, 1]));
				}
				ComboBox output = w.Get<ComboBox>("comboBox_output_normal");
				string[] words = { "on", "off", "first", "best" };
				// Each index differs from the one set before it, so every assignment raises a
				// change and sends a word.
				foreach (int index in new[] { 2, 1, 3, 0 })
				{
					output.SelectedIndex = index;
					Assert.Equal(words[index], stub.Get(1, "output_normal"));
				}
			});
		}

		[Fact]
		public void DespeckleIsSetWithTheButton()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				w.Get<TextBox>("despeckle_textBox").Text = "EedDlE";
				// Typing alone leaves the server one character short of the box's text.
				Assert.Equal("EedDl", stub.Get(1, "despeckle"));
				// Only the button sends the box's full text.
				w.Get<Button>("button_DeSpeckle").PerformClick();
				Assert.Equal("EedDlE", stub.Get(1, "despeckle"));
			});
		}

		[Fact]
		public void OtherAndSqlLogMenuTogglesSetTheirOptions()
		{
			string[,] items = {
				{ "menuItem_Quiet", "quiet" }, { "menuItem_Text_Changes", "text_changes" }, { "menuItem_Locate", "locate" },
				{ "menuItem_PPM_Format", "ppm" }, { "menuItem_webcam_localhost", "webcam_localhost" },
				{ "sql_log_image_menuItem", "sql_log_image" }, { "sql_log_snapshot_menuItem", "sql_log_snapshot" },
				{ "sql_log_mpeg_menuItem", "sql_log_mpeg" }, { "sql_log_timelapse_menuItem", "sql_log_timelapse" } };
			WithCamera(delegate(Stub stub, Window w)
			{
				for (int i = 0; i < items.GetLength(0); i++)
				{
					MenuItem item = w.Menu(items[i, 0]);
					bool was = item.Checked;
					item.PerformClick();
					// A click must flip the tick and send the matching word: a tick that was off
					// sends "on".
					Assert.Equal(!was, item.Checked);
					Assert.Equal(was ? "off" : "on", stub.Get(1, items[i, 1]));
				}
			});
		}

		[Fact]
		public void ResolutionSetsWidthAndHeightAndResizesThePicture()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				// Item 1 is 384x288.
				w.Menu("menuItem_Resolution").MenuItems[1].PerformClick();
				Assert.Equal("384", stub.Get(1, "width"));
				Assert.Equal("288", stub.Get(1, "height"));
				Assert.Equal(new Size(384, 288), w.Get<PictureBox>("pictureBox1").Size);
				Assert.True(w.Menu("menuItem_Resolution").MenuItems[1].Checked);
				Assert.False(w.Menu("menuItem_Resolution").MenuItems[2].Checked);
				// Frames already in flight may still be 320 wide, so this waits for one of the new
				// width instead of checking the next frame.
				Ui.WaitFor(() => w.Get<PictureBox>("pictureBox1").Image.Width == 384, "a frame of the new size");
			});
		}

		[Fact]
		public void FormatSetsNormAndKeepsItsTick()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				MenuItem format = w.Menu("menuItem_Format");
				// Item 3 sends norm 3 and item 1 sends norm 1, because a Format item's index is
				// the norm it sends.
				format.MenuItems[3].PerformClick();
				Assert.Equal("3", stub.Get(1, "norm"));
				format.MenuItems[1].PerformClick();
				Assert.Equal("1", stub.Get(1, "norm"));
				// A resolution change reloads the controls from the settings.
				w.Menu("menuItem_Resolution").MenuItems[2].PerformClick();
				// After the reload the tick must follow the last norm sent, 1, and not stay on the
				// first one clicked.
				Assert.True(format.MenuItems[1].Checked);
				Assert.False(format.MenuItems[3].Checked);
			});
		}

		[Fact]
		public void TrackingPanelSetsTheTrackOptions()
		{
			string[,] knobs = {
				{ "track_iomojo_id_knobControl", "track_iomojo_id" }, { "track_maxx_knobControl", "track_maxx" },
				{ "track_motorx_knobControl", "track_motorx" }, { "track_speed_knobControl", "track_speed" },
				{ "track_stepsize_knobControl", "track_stepsize" } };
			WithCamera(delegate(Stub stub, Window w)
			{
				// button2 swaps the main panel for the tracking panel and button1 swaps back.
				w.Get<Button>("button2").PerformClick();
				Assert.True(w.Get<Panel>("panel1").Visible);
				Assert.False(w.Get<Panel>("panel4").Visible);
				for (int i = 0; i < knobs.GetLength(0); i++)
				{
					w.Turn(knobs[i, 0], Keys.PageUp);
					Assert.Equal(w.Get<Knob>(knobs[i, 0]).Value.ToString(), stub.Get(1, knobs[i, 1]));
				}
				// One PageUp on the speed knob gives 2000.
				Assert.Equal("2000", stub.Get(1, "track_speed"));
				w.Get<ComboBox>("comboBox_track_type").SelectedIndex = 2;
				Assert.Equal("2", stub.Get(1, "track_type"));
				// The port text, with its space and '#', must reach the server unchanged.
				w.Get<TextBox>("textBox_track_port").Text = "/dev/ttyS1 #2";
				w.Get<Button>("button_track_port_set").PerformClick();
				Assert.Equal("/dev/ttyS1 #2", stub.Get(1, "track_port"));
				w.Get<Button>("button1").PerformClick();
				Assert.True(w.Get<Panel>("panel4").Visible);
				Assert.False(w.Get<Panel>("panel1").Visible);
			});
		}

		[Fact]
		public void TheServerWritesItsConfigurationWhenAsked()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				w.Turn("Rknob", Keys.PageUp);
				w.Menu("menuItem11").PerformClick();
				// One PageUp sets brightness to 20, and the file the server writes must already
				// hold it.
				Assert.Contains("brightness 20\n", File.ReadAllText(Path.Combine(stub.Dir, "thread1.conf")));
			});
		}

		[Fact]
		public void SettingsSavedToDiskAreSentBackWhenLoaded()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				// Saved as 20 and "first" (index 2), then changed to 40 and "best", so loading
				// must both send the old values back and reset the controls.
				string file = Path.Combine(stub.Dir, "porch.mcf");
				w.Turn("Rknob", Keys.PageUp);
				w.Get<ComboBox>("comboBox_output_normal").SelectedIndex = 2;
				Ui.FileToChoose = file;
				w.Menu("menuItem_SaveToDisk").PerformClick();
				Assert.True(new FileInfo(file).Length > 0);

				w.Turn("Rknob", Keys.PageUp);
				w.Get<ComboBox>("comboBox_output_normal").SelectedIndex = 3;
				// A second PageUp from 20 gives 40.
				Assert.Equal("40", stub.Get(1, "brightness"));

				Ui.FileToChoose = file;
				w.Menu("menuItem_LoadSettings").PerformClick();
				Assert.Equal("20", stub.Get(1, "brightness"));
				Assert.Equal("first", stub.Get(1, "output_normal"));
				Assert.Equal(20, w.Get<Knob>("Rknob").Value);
				Assert.Equal(2, w.Get<ComboBox>("comboBox_output_normal").SelectedIndex);
			});
		}

		[Fact]
		public void SnapshotAndMovieReachTheServer()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				w.Menu("menuItem_TakeSnapShot").PerformClick();
				// Exactly one snapshot file must appear, at the camera's 320-pixel width.
				string snapshot = Assert.Single(Directory.GetFiles(stub.Dir, "*-snapshot.jpg"));
				using (Bitmap b = new Bitmap(snapshot)) Assert.Equal(320, b.Width);

				ListBox messages = (ListBox) w.Get<Form>("debug").Controls[0];
				w.Menu("menuItem_MakeMovie").PerformClick();
				// The movie request is the second-to-last line of the message list and the
				// server's reply the last.
				Assert.EndsWith(">>> http://127.0.0.1:8081/1/action/makemovie", (string) messages.Items[messages.Items.Count - 2]);
				Assert.Contains("Done", (string) messages.Items[messages.Items.Count - 1]);
			});
		}

		[Fact]
		public void RestartWaitsForTheServerAndEnablesTheCameraMenu()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				// menuItem13 restarts the server and re-lists its cameras, leaving none chosen: no
				// tick, no stream and the settings panel disabled.
				w.Menu("menuItem13").PerformClick();
				Assert.Equal("Motion is ready", w.Status);
				Assert.True(w.Menu("camera_menuItem").Enabled);
				Assert.False(w.Menu("camera_menuItem").MenuItems[0].Checked);
				Assert.False(w.Menu("menuItemStopStream").Enabled);
				Assert.False(w.Get<Panel>("panel4").Enabled);

				w.ChooseCamera(1);
				// With the Stub stopped, the restart cannot reconnect, gives up with a single
				// message and disables the camera menu.
				stub.Stop();
				w.Menu("menuItem13").PerformClick();
				Assert.Equal("I could not reconnect to the motion server so I am giving UP", Assert.Single(Ui.Messages));
				Assert.False(w.Menu("camera_menuItem").Enabled);
			});
		}

		[Fact]
		public void StopClosesTheStream()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				w.Menu("menuItemStopStream").PerformClick();
				Assert.Equal("Stream Closed", w.Status);
				Assert.False(w.Menu("menuItemStopStream").Enabled);
				// capturing is a private field of the form, read by name.
				Assert.False((bool) Ui.Field(w.Form, "capturing"));

				// The server ending the stream closes it too.
				w.ChooseCamera(1);
				// The stream ends on the server's side, so the form closes it on its own; the wait
				// allows for that happening asynchronously.
				stub.Stop();
				Ui.WaitFor(() => !(bool) Ui.Field(w.Form, "capturing"), "the stream to close");
				Assert.Equal("Stream Closed", w.Status);
			});
		}

		[Fact]
		public void MaskIsPaintedOnThePictureClearedAndSavedAsPgm()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				string file = Path.Combine(stub.Dir, "mask.pgm");
				PictureBox picture = w.Get<PictureBox>("pictureBox1");
				// Sends a press and a release at one point through the picture box's own mouse
				// handlers.
				Action<MouseButtons, int, int> paint = delegate(MouseButtons button, int x, int y)
				{
					MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
					Ui.Call(w.Form, "pictureBox1_MouseDown", picture, e);
					Ui.Call(w.Form, "pictureBox1_MouseUp", picture, e);
				};
				// A left click at (57, 43) masks an area, which enables Save.
				paint(MouseButtons.Left, 57, 43);
				Assert.True(w.Menu("menuItem_MaskSave").Enabled);
				// A right click nearby disables Save again; the two left clicks that follow mask
				// two separate areas.
				paint(MouseButtons.Right, 52, 48);
				Assert.False(w.Menu("menuItem_MaskSave").Enabled);
				paint(MouseButtons.Left, 57, 43);
				paint(MouseButtons.Left, 203, 101);

				Image shown = picture.Image;
				// The mask shows only on frames drawn after it is painted, so the check waits for
				// a new image.
				Ui.WaitFor(() => picture.Image != shown, "the next frame");
				Assert.Equal(Color.Black.ToArgb(), ((Bitmap) picture.Image).GetPixel(55, 45).ToArgb());

				Ui.FileToChoose = file;
				w.Menu("menuItem_MaskSave").PerformClick();
				byte[] pgm = File.ReadAllBytes(file);
				// The PGM holds "P5", the width and height, a maximum of 255, then one byte a
				// pixel in rows; the pixel (x, y) sits at header + y * 320 + x.
				byte[] header = System.Text.Encoding.ASCII.GetBytes("P5\n320 240\n255\n");
				Assert.Equal(header, new ArraySegment<byte>(pgm, 0, header.Length));
				Assert.Equal(header.Length + 320 * 240, pgm.Length);
				Func<int, int, byte> at = (x, y) => pgm[header.Length + y * 320 + x];
				// Masked pixels are 0 and the rest 255: (55, 45) lies in the area painted at (57,
				// 43) and (205, 105) in the one at (203, 101).
				Assert.Equal(0, at(55, 45));
				Assert.Equal(0, at(205, 105));
				Assert.Equal(255, at(0, 0));
				Assert.Equal(255, at(300, 200));

				w.Menu("menuItem_MaskClear").PerformClick();
				Assert.False(w.Menu("menuItem_MaskSave").Enabled);
				shown = picture.Image;
				Ui.WaitFor(() => picture.Image != shown, "the next frame");
				// After Clear, a new frame is no longer blacked out where the mask was.
				Assert.NotEqual(Color.Black.ToArgb(), ((Bitmap) picture.Image).GetPixel(55, 45).ToArgb());

				// At 640x480 the mask has the camera's size.
				w.Menu("menuItem_Resolution").MenuItems[0].PerformClick();
				// After the switch to 640x480, a click at (603, 405) masks the byte at 405 * 640 +
				// 605 = 259805 past the header.
				paint(MouseButtons.Left, 603, 405);
				file = Path.Combine(stub.Dir, "mask640.pgm");
				Ui.FileToChoose = file;
				w.Menu("menuItem_MaskSave").PerformClick();
				pgm = File.ReadAllBytes(file);
				header = System.Text.Encoding.ASCII.GetBytes("P5\n640 480\n255\n");
				Assert.Equal(header, new ArraySegment<byte>(pgm, 0, header.Length));
				Assert.Equal(header.Length + 640 * 480, pgm.Length);
				Assert.Equal(0, pgm[header.Length + 405 * 640 + 605]);
			});
		}

		[Fact]
		public void MessagesWindowListsRequestsRepliesAndErrors()
		{
			WithCamera(delegate(Stub stub, Window w)
			{
				MenuItem show = w.Menu("menuItem_ShowDebug");
				// The same menu item both shows and hides the messages window and flips its own
				// text each time.
				show.PerformClick();
				Form debug = w.Get<Form>("debug");
				Assert.True(debug.Visible);
				Assert.Equal("Hide Messages", show.Text);

				w.Menu("menuItemStopStream").PerformClick();
				// The stream is stopped first, so the Stub can stop without ending it, and the
				// knob's request then fails.
				stub.Stop();
				w.Turn("Rknob", Keys.PageUp);
				ListBox messages = (ListBox) debug.Controls[0];
				string all = "";
				foreach (object item in messages.Items) all += item + "\n";
				// Each line holds a marker: ">>>" for a request sent, "<<<" for a reply and "!!!"
				// for an error.
				Assert.Contains(" >>> http://127.0.0.1:8081/1/config/get?query=brightness\n", all);
				Assert.Contains(" <<< <html><body>brightness = 0<br></body></html>\n", all);
				Assert.Contains(" >>> http://127.0.0.1:8081/1/config/set?brightness=20\n", all);
				// The last line must be the error for the set request the stopped server could not
				// answer.
				Assert.Contains(" !!! ", (string) messages.Items[messages.Items.Count - 1]);

				show.PerformClick();
				Assert.False(debug.Visible);
				Assert.Equal("Show Messages", show.Text);
			});
		}

		[Fact]
		public void RequestsCarryTheConfiguredAuthorization()
		{
			using (Stub stub = new Stub())
			{
				// Protects the server with a name and password.
				stub.Set(1, "control_authentication", "watcher:s3cret");
				// The settings file names no one, so the server refuses the program.
				Ui.Run(delegate
				{
					using (Window w = new Window())
					{
						Assert.StartsWith("Sorry, I cannot find any devices", Assert.Single(Ui.Messages));
					}
				});
				// Form1_Load hands AuthenticationName and AuthenticationPassword to MotionHttp.
				MotionHttp named = new MotionHttp("127.0.0.1", Stub.Port, 5000, "1", "watcher", "s3cret");
				Assert.Equal(2, named.GetDeviceCount());
				Assert.True(named.changeSettings("7", "hue"));
				Assert.Equal("7", named.getSetting("hue"));
				// A wrong password gets no device list, so the count is 0.
				Assert.Equal(0, new MotionHttp("127.0.0.1", Stub.Port, 5000, "1", "watcher", "guess").GetDeviceCount());
			}
		}

		[Fact]
		public void ExitClosesTheStreamAndEndsTheProgram()
		{
			using (Stub stub = new Stub())
			{
				string status = null;
				// WinForms needs an STA thread and a message loop, so Form1 runs under
				// Application.Run on a thread of its own and the test thread only waits for it.
				Thread program = new Thread(delegate()
				{
					Form1 form = new Form1();
					form.Shown += delegate
					{
						((MenuItem) Ui.Field(form, "camera_menuItem")).MenuItems[0].PerformClick();
						StatusBar bar = (StatusBar) Ui.Field(form, "statusBar1");
						// Exit is clicked only once the stream is open, so closing it is really
						// tested.
						Ui.WaitFor(() => bar.Text.StartsWith("MJPEG Stream open"), "the first frame");
						((MenuItem) Ui.Field(form, "menuItem_File_Exit")).PerformClick();
						// Read right after Exit, so the status must already say the stream closed.
						status = bar.Text;
					};
					Application.Run(form);
				});
				program.SetApartmentState(ApartmentState.STA);
				program.Start();
				// Join returns false if the form did not end within 60 seconds.
				Assert.True(program.Join(TimeSpan.FromSeconds(60)), "the program did not end");
				Assert.Equal("Stream Closed", status);
			}
		}
	}
}
