/*
 * Pins the rules the UI tests rest on, each tested straight against MotionHttp,
 * MotionCameraSettings or Receiver with the Stub server, a Canned server that sends a fixed reply,
 * or a port nobody listens on. MotionHttp's parsing of replies, its success test and its request
 * events are checked directly. MotionCameraSettings is checked for holding values locally while
 * UpdateMotionOnValueChange is off and for what LoadSettings does with bad or missing replies.
 * Receiver is checked for the frames it reports and for ending with exactly one event, both when
 * closed and when it cannot connect.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace motionConfigToy.Tests
{
	/// <summary>
	/// The rules that the jobs rest on: MotionHttp's requests and replies, MotionCameraSettings'
	/// gate and fallbacks, and Receiver's frames and ends.
	/// </summary>
	public class RuleTests
	{
		private static int ClosedPort()
		{
			// Port 0 gets a free port; stopping the listener right after leaves nothing listening
			// there.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint) l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		private static MotionHttp Http(int port)
		{
			return new MotionHttp("127.0.0.1", port, 5000, "1", "", "");
		}

		[Fact]
		public void GetSettingReadsFromAfterTheNameToTheNextTag()
		{
			using (new Stub())
			{
				// An option the server doesn't know yields an empty string rather than an error.
				Assert.Equal("320", Http(Stub.Port).getSetting("width"));
				Assert.Equal("", Http(Stub.Port).getSetting("no_such_option"));
			}
			using (Canned c = new Canned("<b>gap = 60</b>"))
			{
				// The value runs from after "name = " up to the next '<', so "<b>gap = 60</b>"
				// gives "60".
				Assert.Equal("60", Http(c.Port).getSetting("gap"));
			}
			using (Canned c = new Canned("gap = 60"))
			{
				// With no tag after the value, nothing is returned.
				Assert.Equal("", Http(c.Port).getSetting("gap"));
			}
			using (Canned c = new Canned("gap"))
			{
				// A reply that ends right at the name makes the read go past the end of the text,
				// and the exception is not caught.
				Assert.Throws<ArgumentOutOfRangeException>(() => Http(c.Port).getSetting("gap"));
			}
		}

		[Fact]
		public void ChangeSettingsIsTrueOnlyWhenTheReplySaysDone()
		{
			using (Stub stub = new Stub())
			{
				Assert.True(Http(Stub.Port).changeSettings("99", "hue"));
				Assert.Equal("99", stub.Get(1, "hue"));
				Assert.False(Http(Stub.Port).changeSettings("1", "no_such_option"));
			}
			using (Canned c = new Canned("not Done yet"))
			{
				// Success is any reply containing "Done", so even "not Done yet" counts.
				Assert.True(Http(c.Port).changeSettings("1", "hue"));
			}
			// A refused connection gives false instead of an exception.
			Assert.False(Http(ClosedPort()).changeSettings("1", "hue"));
		}

		[Fact]
		public void GetDeviceCountCountsAnUnbrokenRunFromOne()
		{
			using (new Stub(3))
			{
				Assert.Equal(3, Http(Stub.Port).GetDeviceCount());
			}
			using (Canned c = new Canned("Thread 1 Thread 2 Thread 4"))
			{
				// Counting stops at the first missing number, so "Thread 4" after "Thread 2" is
				// not counted.
				Assert.Equal(2, Http(c.Port).GetDeviceCount());
			}
			using (Canned c = new Canned("Thread 2"))
			{
				// Without "Thread 1" the count is 0.
				Assert.Equal(0, Http(c.Port).GetDeviceCount());
			}
		}

		[Fact]
		public void AFailedRequestIsReportedAndGivesEmpty()
		{
			MotionHttp http = Http(ClosedPort());
			List<string> sent = new List<string>(), answered = new List<string>(), errors = new List<string>();
			http.OnRequestSend += sent.Add;
			http.OnRequestRespond += answered.Add;
			http.OnRequestError += errors.Add;
			// The failed request still raises OnRequestSend with its full URL, then one error
			// event with text and no reply event, and returns an empty string.
			Assert.Equal("", http.getSetting("width"));
			Assert.Equal("http://127.0.0.1:" + http.port + "/1/config/get?query=width", Assert.Single(sent));
			Assert.Empty(answered);
			Assert.NotEmpty(Assert.Single(errors));
		}

		[Fact]
		public void SettingsSendNothingWhileUpdateIsOff()
		{
			using (Stub stub = new Stub())
			{
				MotionCameraSettings settings = new MotionCameraSettings(Http(Stub.Port));
				// While this is false, setters only store the value locally.
				settings.UpdateMotionOnValueChange = false;
				settings.Brightness = 99;
				settings.Locate = true;
				settings.TextLeft = "Gate";
				// SendAllSettings also sends nothing while the gate is off, so the server keeps
				// its defaults.
				settings.SendAllSettings();
				Assert.Equal(99, settings.Brightness);
				Assert.Equal("0", stub.Get(1, "brightness"));
				Assert.Equal("off", stub.Get(1, "locate"));
				Assert.Equal("CAMERA", stub.Get(1, "text_left"));

				settings.UpdateMotionOnValueChange = true;
				// Assigning the same value again after the gate opens still sends it.
				settings.Locate = true;
				settings.TextLeft = "Gate";
				Assert.Equal("on", stub.Get(1, "locate"));
				Assert.Equal("Gate", stub.Get(1, "text_left"));
			}
		}

		[Fact]
		public void OutputNormalTakesOnlyTheServerWords()
		{
			using (Stub stub = new Stub())
			{
				MotionCameraSettings settings = new MotionCameraSettings(Http(Stub.Port));
				// Case is ignored and the value is stored and sent in lower case.
				settings.OutputNormal = "BEST";
				Assert.Equal("best", settings.OutputNormal);
				Assert.Equal("best", stub.Get(1, "output_normal"));
				// Anything other than the allowed words, and null, throws Exception and leaves
				// both the local and the server value as they were.
				Assert.Throws<Exception>(() => settings.OutputNormal = "maybe");
				Assert.Throws<Exception>(() => settings.OutputNormal = null);
				Assert.Equal("best", settings.OutputNormal);
				Assert.Equal("best", stub.Get(1, "output_normal"));
			}
		}

		[Fact]
		public void LoadSettingsKeepsTheNumberItCannotReadAndFallsBackToFalseOrEmpty()
		{
			using (Stub stub = new Stub())
			{
				stub.Set(1, "width", "wide");
				stub.Set(1, "height", "480");
				MotionCameraSettings settings = new MotionCameraSettings(Http(Stub.Port));
				settings.LoadSettings();
				// "wide" cannot be parsed, so Width keeps its earlier 320, while "480" replaces
				// Height.
				Assert.Equal(320, settings.Width);
				Assert.Equal(480, settings.Height);
				Assert.True(settings.NoiseTune);
				Assert.Equal("CAMERA", settings.TextLeft);
			}
			// With no server every read fails: numbers keep their earlier values, flags become
			// false and text becomes empty.
			MotionCameraSettings none = new MotionCameraSettings(Http(ClosedPort()));
			none.LoadSettings();
			Assert.Equal(240, none.Height);
			Assert.False(none.Locate);
			Assert.Equal("", none.TextLeft);
			Assert.Equal("", none.OutputNormal);
		}

		private class Events
		{
			/// <summary>
			/// Receiver raises its events from another thread, so every list is only touched under
			/// lock(this).
			/// </summary>
			public readonly List<PicEventArgs> Pictures = new List<PicEventArgs>(), Errors = new List<PicEventArgs>(), Ends = new List<PicEventArgs>();

			public Events(Receiver r)
			{
				r.OnPicRcvd += e => { lock (this) Pictures.Add(e); };
				r.OnPicError += e => { lock (this) Errors.Add(e); };
				r.OnCaptureEnd += e => { lock (this) Ends.Add(e); };
			}

			public void WaitFor(Func<bool> condition)
			{
				// Polls every 20 ms for up to 10 seconds, then asserts once more so a timeout
				// fails the test.
				DateTime end = DateTime.Now.AddSeconds(10);
				while (!condition() && DateTime.Now < end) Thread.Sleep(20);
				Assert.True(condition());
			}
		}

		[Fact]
		public void ReceiverDecodesEachPartAfterTheFirstAndClosesOnce()
		{
			using (new Stub())
			{
				// 8181 is the stream port the Stub serves camera 1 on.
				Receiver r = new Receiver("127.0.0.1", 8181);
				Events events = new Events(r);
				r.Connect();
				events.WaitFor(() => events.Pictures.Count >= 2);
				PicEventArgs first = events.Pictures[0];
				// The first part of the stream is not decoded, so the first picture reported is
				// frame 2.
				Assert.Equal(2, first.FrameCount);
				Assert.Equal(320, first.Picture.Width);
				// TotalBytes counts everything received, including the skipped first part, so it
				// exceeds the current frame's size.
				Assert.True(first.framesize > 0 && first.TotalBytes > (ulong) first.framesize);
				Assert.Equal(3, events.Pictures[1].FrameCount);
				r.Close();
				// The pause lets any second end event arrive before the count is checked.
				Thread.Sleep(500);
				Assert.Equal(1, Assert.Single(events.Ends).eventid);
				Assert.Equal("Closed", events.Ends[0].status);
				Assert.Empty(events.Errors);
			}
		}

		[Fact]
		public void ReceiverReportsAFailedConnect()
		{
			Receiver none = new Receiver("127.0.0.1", ClosedPort());
			Events ended = new Events(none);
			none.Connect();
			// The failed connect is reported at once with eventid 9 and error "Connect", with no
			// wait.
			Assert.Equal(9, Assert.Single(ended.Ends).eventid);
			Assert.Equal("Connect", ended.Ends[0].error);
		}
	}
}
