// Stands in for the Motion server, whose control interface of this era can't be had here. It keeps,
// returns and writes every camera's options over HTTP on the control port, and streams JPEG frames
// drawn from those options on each camera's webcam_port. It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MotionStub
{
	public class Server
	{
		private readonly int controlPort;
		private readonly List<Camera> cameras = new List<Camera>();
		private HttpListener listener;

		/// <param name="dir">Where threadN.conf and the snapshots are written.</param>
		public Server(int controlPort, int cameraCount, string dir)
		{
			this.controlPort = controlPort;
			for (int i = 1; i <= cameraCount; i++)
			{
				cameras.Add(new Camera(i, dir, controlPort));
			}
		}

		public void Start()
		{
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + controlPort + "/");
			listener.Start();
			foreach (Camera c in cameras)
			{
				c.StartStream();
			}
			new Thread(Listen) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
			foreach (Camera c in cameras)
			{
				c.StopStream();
			}
		}

		private void Listen()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
			}
		}

		private void Answer(HttpListenerContext context)
		{
			int status = 200;
			string text;
			string auth = cameras.Count > 0 ? cameras[0].Get("control_authentication") : "";
			string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(auth ?? ""));
			if (!string.IsNullOrEmpty(auth) && context.Request.Headers["Authorization"] != expected)
			{
				status = 401;
				text = "Unauthorized";
				context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Motion Security Access\"");
			}
			else
			{
				text = Handle(context.Request.RawUrl, ref status);
			}
			byte[] body = Encoding.ASCII.GetBytes("<html><body>\n" + text + "\n</body></html>\n");
			try
			{
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/html";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
			}
		}

		private string Handle(string rawUrl, ref int status)
		{
			string query = "";
			int q = rawUrl.IndexOf('?');
			if (q > -1)
			{
				query = rawUrl.Substring(q + 1);
				rawUrl = rawUrl.Substring(0, q);
			}
			string[] parts = rawUrl.Trim('/').Split('/');

			if (parts.Length == 1 && parts[0] == "")
			{
				StringBuilder list = new StringBuilder("Motion Running<br>\n");
				foreach (Camera c in cameras)
				{
					list.Append("<a href='/" + c.Number + "/'>Thread " + c.Number + "</a><br>\n");
				}
				return list.ToString();
			}

			int n;
			if (parts.Length != 3 || !int.TryParse(parts[0], out n) || n < 1 || n > cameras.Count)
			{
				status = 404;
				return "Not found";
			}
			Camera cam = cameras[n - 1];
			string name = query;
			string value = "";
			int eq = query.IndexOf('=');
			if (eq > -1)
			{
				name = Uri.UnescapeDataString(query.Substring(0, eq));
				value = Uri.UnescapeDataString(query.Substring(eq + 1));
			}

			switch (parts[1] + "/" + parts[2])
			{
				case "config/get":
					if (name == "query" && cam.Get(value) != null)
					{
						return value + " = " + cam.Get(value) + "<br>";
					}
					return "Unknown option";
				case "config/set":
					if (cam.Get(name) != null)
					{
						cam.Set(name, value);
						return name + " = " + value + "<br>\nDone";
					}
					return "Unknown option";
				case "config/writeyes":
					cam.Write();
					return "Thread " + n + " write<br>\nDone";
				case "action/snapshot":
					cam.Snapshot();
					return "Thread " + n + " snapshot<br>\nDone";
				// This stub only sends the reply, while Motion itself turns the current event into
				// a movie on makemovie.
				case "action/makemovie":
					return "Thread " + n + " makemovie<br>\nDone";
				case "action/restart":
					cam.Restart();
					return "Thread " + n + " restart<br>\nDone";
			}
			status = 404;
			return "Not found";
		}
	}

	/// <summary>
	/// One camera's options and its MJPEG stream.
	/// </summary>
	public class Camera
	{
		public readonly int Number;
		private readonly string dir;
		private readonly int controlPort;
		private Dictionary<string, string> options;
		private TcpListener streamListener;
		private readonly List<TcpClient> clients = new List<TcpClient>();
		private int frameNumber = 0;
		private int snapshots = 0;

		public Camera(int number, string dir, int controlPort)
		{
			Number = number;
			this.dir = dir;
			this.controlPort = controlPort;
			Load();
		}

		private string ConfFile
		{
			get { return Path.Combine(dir, "thread" + Number + ".conf"); }
		}

		/// <summary>
		/// Reads threadN.conf when it was written, else motion.conf with this camera's webcam_port.
		/// </summary>
		private void Load()
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			bool written = File.Exists(ConfFile);
			string file = written ? ConfFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "motion.conf");
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
				int space = line.IndexOf(' ');
				read[space > -1 ? line.Substring(0, space) : line] = space > -1 ? line.Substring(space + 1) : "";
			}
			if (!written)
			{
				read["webcam_port"] = (Int("webcam_port", read, 8181) + Number - 1).ToString();
				read["control_port"] = controlPort.ToString();
			}
			lock (this) { options = read; }
		}

		public string Get(string name)
		{
			lock (this)
			{
				string v;
				return options.TryGetValue(name, out v) ? v : null;
			}
		}

		public void Set(string name, string value)
		{
			lock (this) { options[name] = value; }
		}

		private int Int(string name, int fallback)
		{
			lock (this) { return Int(name, options, fallback); }
		}

		private static int Int(string name, Dictionary<string, string> from, int fallback)
		{
			string v;
			int i;
			return from.TryGetValue(name, out v) && int.TryParse(v, out i) ? i : fallback;
		}

		public void Write()
		{
			StringBuilder conf = new StringBuilder();
			lock (this)
			{
				foreach (KeyValuePair<string, string> o in options)
				{
					conf.Append(o.Key + " " + o.Value + "\n");
				}
			}
			File.WriteAllText(ConfFile, conf.ToString());
		}

		public void Restart()
		{
			StopStream();
			Load();
			StartStream();
		}

		/// <summary>
		/// Writes the current frame to target_dir, named after snapshot_filename.
		/// </summary>
		public void Snapshot()
		{
			string target = Get("target_dir");
			if (string.IsNullOrEmpty(target)) target = dir;
			DateTime now = DateTime.Now;
			// Only these conversion specifiers are replaced in this stub, with %v counting this
			// camera's snapshots; Motion knows others too, such as %t for the thread number, which
			// stay in the name here as written.
			string name = Get("snapshot_filename").Replace("%v", (++snapshots).ToString("00"))
				.Replace("%Y", now.ToString("yyyy")).Replace("%m", now.ToString("MM")).Replace("%d", now.ToString("dd"))
				.Replace("%H", now.ToString("HH")).Replace("%M", now.ToString("mm")).Replace("%S", now.ToString("ss"))
				.Replace("%q", frameNumber.ToString("00"));
			Directory.CreateDirectory(target);
			File.WriteAllBytes(Path.Combine(target, name + ".jpg"), Frame(Int("quality", 75)));
		}

		/// <summary>
		/// Draws the next frame at width x height, with text_left, the time and the frame number.
		/// </summary>
		public byte[] Frame(int quality)
		{
			int number = Interlocked.Increment(ref frameNumber);
			using (Bitmap b = new Bitmap(Math.Max(Int("width", 320), 16), Math.Max(Int("height", 240), 16)))
			using (Graphics g = Graphics.FromImage(b))
			using (Font font = new Font(FontFamily.GenericSansSerif, 10))
			{
				// Frames are drawn from the options here, with a bar moving 8 pixels per frame,
				// instead of being captured from a camera as in Motion.
				g.Clear(Color.FromArgb(40, 60, 90));
				int x = (number * 8) % b.Width;
				g.FillRectangle(Brushes.DarkOrange, x, b.Height / 3, b.Width / 8, b.Height / 3);
				g.DrawString(Get("text_left"), font, Brushes.White, 4, 4);
				g.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  #" + number, font, Brushes.White, 4, b.Height - 20);

				ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.MimeType == "image/jpeg");
				EncoderParameters p = new EncoderParameters(1);
				p.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long) Math.Max(1, Math.Min(100, quality)));
				using (MemoryStream m = new MemoryStream())
				{
					b.Save(m, jpeg, p);
					return m.ToArray();
				}
			}
		}

		public void StartStream()
		{
			streamListener = new TcpListener(IPAddress.Loopback, Int("webcam_port", 8181));
			streamListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			streamListener.Start();
			TcpListener l = streamListener;
			new Thread(delegate() { Accept(l); }) { IsBackground = true }.Start();
		}

		public void StopStream()
		{
			streamListener.Stop();
			lock (clients)
			{
				foreach (TcpClient c in clients) c.Close();
				clients.Clear();
			}
		}

		private void Accept(TcpListener l)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = l.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				lock (clients) { clients.Add(client); }
				new Thread(delegate() { Stream(client); }) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// HTTP/1.0 multipart/x-mixed-replace: each part is "--BoundaryString", its header lines
		/// and a blank line, all ended by a bare LF, then the JPEG and an LF.
		/// </summary>
		private void Stream(TcpClient client)
		{
			try
			{
				NetworkStream s = client.GetStream();
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nServer: Motion\r\nContent-type: multipart/x-mixed-replace; boundary=--BoundaryString\r\n\r\n");
				s.Write(head, 0, head.Length);
				while (true)
				{
					byte[] jpeg = Frame(Int("webcam_quality", 50));
					byte[] part = Encoding.ASCII.GetBytes("--BoundaryString\nContent-type: image/jpeg\nContent-Length: " + jpeg.Length + "\n\n");
					s.Write(part, 0, part.Length);
					s.Write(jpeg, 0, jpeg.Length);
					s.WriteByte((byte) '\n');
					Thread.Sleep(1000 / Math.Max(Int("webcam_maxrate", 5), 1));
				}
			}
			catch (Exception)
			{
				client.Close();
			}
		}
	}
}
