/*
 * Gives the tests a shared harness. Ui runs every queued action on one STA thread and answers
 * WinForms' modal boxes there. Stub runs a MotionStub.Server on a fixed port, in a temp folder of
 * its own, and reads or sets options through its HTTP control URLs. Window opens Form1 and drives
 * its menus, knobs and private members through Ui.Field and Ui.Call. Canned serves one fixed page
 * on a free port. Test parallelization is off because two Stubs at once would both need port 8081.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace motionConfigToy.Tests
{
	/// <summary>
	/// Every form lives on one STA thread. While that thread pumps, a timer answers the modal
	/// boxes: a message box is noted in Messages and closed, a file dialog gets FileToChoose.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// Actions run one at a time in the order they are added; between actions the UI thread
		/// blocks here and pumps no messages.
		/// </summary>
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		public static readonly List<string> Messages = new List<string>();
		public static string FileToChoose;

		static Ui()
		{
			Thread t = new Thread(delegate()
			{
				// The timer belongs to the UI thread, so it ticks only while that thread pumps
				// messages: inside a modal box's own loop or inside WaitFor, never while it waits
				// on the queue.
				System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
				answer.Interval = 100;
				answer.Tick += delegate { AnswerDialogs(); };
				answer.Start();
				foreach (Action a in work.GetConsumingEnumerable()) a();
			});
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		public static void Run(Action action)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			work.Add(delegate
			{
				// Cleared at the start of each action, so after Run it holds only the boxes that
				// action raised.
				Messages.Clear();
				try { action(); }
				catch (Exception e) { error = e; }
				finally { done.Set(); }
			});
			// On timeout the action may still be running, and any later Run queues behind it.
			if (!done.Wait(TimeSpan.FromSeconds(120))) throw new TimeoutException("the form did not answer");
			// Rethrows on the test thread and keeps the stack trace from the UI thread.
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>Pumps the UI thread until the condition holds.</summary>
		public static void WaitFor(Func<bool> condition, string what)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				if (DateTime.Now > end) throw new TimeoutException("waited for " + what);
				// DoEvents lets queued UI work, such as frames from the stream and the timer's
				// ticks, run on this thread while it waits.
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		private static void AnswerDialogs()
		{
			// Copied first because closing a box changes OpenForms while the loop runs.
			Form[] forms = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection) Application.OpenForms).CopyTo(forms, 0);
			foreach (Form f in forms)
			{
				// These are private WinForms types found by name and field; if none match, nothing
				// is closed and Run ends in its timeout.
				if (f.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string) Field(f, "msgbox_text"));
					f.Close();
				}
				else if (f.GetType().Name == "DialogForm" && f.Visible)
				{
					foreach (Control c in All(f))
					{
						ComboBox name = c as ComboBox;
						// Every editable combo box gets the file name; drop-down lists are left
						// alone.
						if (name != null && name.DropDownStyle == ComboBoxStyle.DropDown) name.Text = FileToChoose;
					}
					foreach (Control c in All(f))
					{
						string text = c is Button ? c.Text.Replace("&", "") : "";
						// With a file set, Save or Open is pressed, otherwise Cancel; the & of a
						// mnemonic is removed before comparing.
						if ((FileToChoose != null && (text == "Save" || text == "Open")) || (FileToChoose == null && text == "Cancel"))
						{
							((Button) c).PerformClick();
							// A file name answers one dialog only, so the next one is cancelled
							// unless a test sets it again.
							FileToChoose = null;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Depth first, each parent before its children.
		/// </summary>
		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		public static object Field(object o, string name)
		{
			// GetField looks only at the object's own type, so a private field of a base class is
			// not found and the call fails.
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		public static object Call(object o, string method, params object[] args)
		{
			// Walks up the base types one level at a time, so protected members such as
			// Control.OnKeyDown are found; a name overloaded at one level makes GetMethod throw.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null) return m.Invoke(o, args);
			}
			throw new MissingMethodException(method);
		}
	}

	/// <summary>
	/// The stand-in server on the program's configured control port, with a folder of its own.
	/// </summary>
	class Stub : IDisposable
	{
		public const int Port = 8081;
		/// <summary>
		/// Camera reads motion.conf from the test's base directory until a threadN.conf is written
		/// into this folder.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "motionstub-" + Guid.NewGuid().ToString("N"));
		private readonly MotionStub.Server server;
		private bool stopped;

		public Stub(int cameras = 2)
		{
			Directory.CreateDirectory(Dir);
			server = new MotionStub.Server(Port, cameras, Dir);
			server.Start();
		}

		public string Request(string path)
		{
			using (WebClient w = new WebClient())
			{
				return w.DownloadString("http://127.0.0.1:" + Port + path);
			}
		}

		public string Get(int camera, string name)
		{
			string reply = Request("/" + camera + "/config/get?query=" + name);
			// Expects a reply of the form "name = value<br>" and returns the text between the two.
			int start = reply.IndexOf(name + " = ") + name.Length + 3;
			return reply.Substring(start, reply.IndexOf("<", start) - start);
		}

		public void Set(int camera, string name, string value)
		{
			// The server unescapes name and value with Uri.UnescapeDataString, so callers must
			// escape any special characters themselves.
			Request("/" + camera + "/config/set?" + name + "=" + value);
		}

		public void Stop()
		{
			// Lets a test stop the server early and still dispose without a second Stop.
			if (!stopped) server.Stop();
			stopped = true;
		}

		public void Dispose()
		{
			Stop();
			// Removes the written threadN.conf files and any snapshots with the folder.
			Directory.Delete(Dir, true);
		}
	}

	/// <summary>
	/// Form1 as Main starts it: created, shown and so loaded. Dispose stops its stream first.
	/// </summary>
	class Window : IDisposable
	{
		public readonly Form1 Form = new Form1();

		public Window()
		{
			// Show raises Load, and DoEvents handles the messages it queued before the test goes
			// on.
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string field)
		{
			return (T) Ui.Field(Form, field);
		}

		public MenuItem Menu(string field)
		{
			return Get<MenuItem>(field);
		}

		public string Status
		{
			get { return Get<StatusBar>("statusBar1").Text; }
		}

		public void ChooseCamera(int n)
		{
			Image blank = Get<PictureBox>("pictureBox1").Image;
			Menu("camera_menuItem").MenuItems[n - 1].PerformClick();
			// A new image that differs from the earlier one proves a frame came from the newly
			// chosen camera's stream.
			Ui.WaitFor(() => Status.StartsWith("MJPEG Stream open") && Get<PictureBox>("pictureBox1").Image != blank, "the first frame");
		}

		public void Turn(string knob, Keys key)
		{
			// Calls the protected handler directly, so focus and IsInputKey play no part.
			Ui.Call(Get<KnobControl.KnobControl>(knob), "OnKeyDown", new KeyEventArgs(key));
		}

		public void Dispose()
		{
			// The stream is stopped before any form is disposed.
			Ui.Call(Form, "CaptureStop");
			Get<Form>("debug").Dispose();
			Form.Dispose();
		}
	}

	/// <summary>
	/// Answers every HTTP request on a port of its own with the same page.
	/// </summary>
	class Canned : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free port, which is read back into Port.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly int Port;

		public Canned(string page)
		{
			byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\n\r\n" + page);
			listener.Start();
			Port = ((IPEndPoint) listener.LocalEndpoint).Port;
			new Thread(delegate()
			{
				try
				{
					while (true)
					{
						using (TcpClient c = listener.AcceptTcpClient())
						{
							// Reads byte by byte up to the blank line that ends the headers; any
							// request body is not read.
							for (string request = ""; !request.EndsWith("\r\n\r\n"); ) request += (char) c.GetStream().ReadByte();
							c.GetStream().Write(reply, 0, reply.Length);
						}
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			// Stopping makes AcceptTcpClient throw, which ends the thread through its catch.
			listener.Stop();
		}
	}
}
