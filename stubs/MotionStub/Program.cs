// Stands in for the Motion server: starts Server on 127.0.0.1 and runs until it is ended.
using System;
using System.IO;
using System.Threading;

namespace MotionStub
{
	public static class Program
	{
		/// <summary>
		/// Arguments: [control port, 8081] [number of cameras, 2] [folder for written files, the current one].
		/// </summary>
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8081;
			int cameras = args.Length > 1 ? int.Parse(args[1]) : 2;
			string dir = args.Length > 2 ? args[2] : Directory.GetCurrentDirectory();
			new Server(port, cameras, dir).Start();
			Console.WriteLine("Motion stand-in: control on 127.0.0.1:" + port + ", " + cameras + " cameras, files in " + dir);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
